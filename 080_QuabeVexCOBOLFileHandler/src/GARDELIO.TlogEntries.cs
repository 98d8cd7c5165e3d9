/*
 * Exposes thirteen callable entry points on the partial class. Each one copies its arguments into
 * a fresh _MF_LCTYPE_2 block and runs one _MF_PERFORM_496014_ routine on that block; the routines
 * are numbered 125 down to 113 in declaration order. Every entry point wraps that work in
 * Control.ProgramEnter and Control.ProgramExit, with the exit call in a finally block. Reference
 * arguments are stored as Bytes/Index field pairs, and by-ref scalars are copied into the block
 * before the call and back out after it. Each method puts the same kind of argument in its own
 * field, so the layout differs from method to method. The Int32 result of every entry point is the
 * same four bytes of the shared _MF_WSBLOCK buffer, read big-endian after ProgramExit.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class @GARDELIO
		: QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Takes a handler word by ref and a file name Reference, runs _MF_PERFORM_496014_125, and
		/// hands the block's aow back through filehandler. The sequence here is repeated by every
		/// entry point below: enter, initialise the block, fill its fields, perform, exit, copy
		/// scalars back, then read the status bytes.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGCFG(ref UInt32 @filehandler, global::QuabeVex.COBOL.Program.Reference @filename)
		{
			// A new value-type block is made on each call, so nothing in it carries over from an
			// earlier call. It is passed by ref, so writes made by the init and perform calls are
			// visible here afterwards.
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			// Given a default value because the finally block reads it, and the language does not
			// treat an assignment inside the try as definite at that point.
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			// Scratch holder, reused to read Bytes and Index from one Reference argument at a
			// time.
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				// Runs before the block is initialised. The token it returns is what ProgramExit
				// is given in the finally block.
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				// The init call comes first, and the assignments that follow overwrite each pair
				// from amy/amz through apb/apc. Whatever the init call left in those pairs does
				// not survive, but scalar fields that a method does not set, such as anc here,
				// keep their initialised values.
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				// Pairs with no argument in this call are set to null and 0. Only aou/aov receive
				// data in this method, while the handler travels through the scalar aow.
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_LOCAL_BLOCK.@ane = null;
				_MF_LOCAL_BLOCK.@anf = 0;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_LOCAL_BLOCK.@ann = null;
				_MF_LOCAL_BLOCK.@ano = 0;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				// The file name goes into aou/aov here, whereas TLOGOPEN uses amy/amz and TLOGDELF
				// uses ann/ano for theirs. Where an argument lands is fixed per method, so any
				// change here has to match the routine that method calls.
				_MF_REF = (@filename);
				_MF_LOCAL_BLOCK.@aou = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@aov = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				// Stored after every Reference pair is set, and read back into filehandler once
				// ProgramExit has run.
				_MF_LOCAL_BLOCK.@aow = @filehandler;
				// Runs the body on the filled block. If it throws, the finally block still calls
				// ProgramExit, but the copy-back and return below are skipped and the exception
				// reaches the caller.
				_MF_PERFORM_496014_125(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				// Placed in finally so every ProgramEnter is matched by an exit, whether the call
				// returns normally or throws.
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			// Reached only on normal completion. If the routine never touched aow, the caller gets
			// its own value back unchanged.
			@filehandler = _MF_LOCAL_BLOCK.@aow;
			// The status is taken from the shared _MF_WSBLOCK field, not from the local block. It
			// therefore reflects whatever last wrote bytes 15464 to 15467 of that buffer.
			global::System.Byte[ ] _MF_TEMP_4 = _MF_WSBLOCK;
			// Assembles four bytes, most significant first. For example, 00 00 01 02 gives
			// ((0*256+0)*256+1)*256+2 = 258. A first byte of 0x80 or more reaches the sign bit, so
			// FF FF FF FF yields -1 instead of a large positive number.
			return (((((((global::System.Int32)_MF_TEMP_4[15464]) << 8)
			           + _MF_TEMP_4[15465]) << 8) + _MF_TEMP_4[15466]) << 8)
			       + _MF_TEMP_4[15467];
		}

		/// <summary>
		/// Takes six References and two UInt32 values by ref. genparm goes into anc and filehandler
		/// into anp, both are copied back afterwards, and _MF_PERFORM_496014_124 does the work.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGOPEN
			(global::QuabeVex.COBOL.Program.Reference @appname, global::QuabeVex.COBOL.Program.Reference @filename,
			 global::QuabeVex.COBOL.Program.Reference @options, ref UInt32 @filehandler, global::QuabeVex.COBOL.Program.Reference @openmode,
			 ref UInt32 @genparm, global::QuabeVex.COBOL.Program.Reference @recnum,
			 global::QuabeVex.COBOL.Program.Reference @linecount)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				// Layout for this method: filename in amy/amz, linecount in ane/anf, recnum in
				// ang/anh, appname in anl/anm, options in ann/ano and openmode in aok/aol. The
				// remaining pairs are cleared.
				_MF_REF = (@filename);
				_MF_LOCAL_BLOCK.@amy = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@amz = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@ane = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anf = _MF_REF.Index;
				_MF_REF = (@recnum);
				_MF_LOCAL_BLOCK.@ang = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anh = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_REF = (@appname);
				_MF_LOCAL_BLOCK.@anl = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anm = _MF_REF.Index;
				_MF_REF = (@options);
				_MF_LOCAL_BLOCK.@ann = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@ano = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_REF = (@openmode);
				_MF_LOCAL_BLOCK.@aok = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@aol = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				// Here anp holds the handler, while TLOGCFG keeps its handler in aow. The same
				// field name carries different arguments in different entry points.
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_LOCAL_BLOCK.@anp = @filehandler;
				_MF_PERFORM_496014_124(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			// Both ref arguments receive whatever the routine left in anc and anp. If the routine
			// left those fields alone, the caller gets back the values it passed in.
			@genparm = _MF_LOCAL_BLOCK.@anc;
			@filehandler = _MF_LOCAL_BLOCK.@anp;
			global::System.Byte[ ] _MF_TEMP_5 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_5[15464]) << 8)
			           + _MF_TEMP_5[15465]) << 8) + _MF_TEMP_5[15466]) << 8)
			       + _MF_TEMP_5[15467];
		}

		/// <summary>
		/// Passes appname and linecount as References, plus closemode and genparm by ref, to
		/// _MF_PERFORM_496014_123. closemode is a single byte held in ank and copied back, so the
		/// routine can change it for the caller.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGCLSE(global::QuabeVex.COBOL.Program.Reference @appname, ref global::System.Byte @closemode, ref UInt32 @genparm,
		                      global::QuabeVex.COBOL.Program.Reference @linecount)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				// appname takes amy/amz here, the pair TLOGOPEN gives to its file name, while
				// linecount stays in ane/anf as in TLOGOPEN.
				_MF_REF = (@appname);
				_MF_LOCAL_BLOCK.@amy = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@amz = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@ane = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anf = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_LOCAL_BLOCK.@ann = null;
				_MF_LOCAL_BLOCK.@ano = 0;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				// genparm uses anc, as in TLOGOPEN. ank is set only by this entry point.
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_LOCAL_BLOCK.@ank = @closemode;
				_MF_PERFORM_496014_123(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			// Both values come back only if the routine returned normally, in the same order they
			// went in.
			@genparm = _MF_LOCAL_BLOCK.@anc;
			@closemode = _MF_LOCAL_BLOCK.@ank;
			global::System.Byte[ ] _MF_TEMP_6 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_6[15464]) << 8)
			           + _MF_TEMP_6[15465]) << 8) + _MF_TEMP_6[15466]) << 8)
			       + _MF_TEMP_6[15467];
		}

		/// <summary>
		/// Passes appname, filename and linecount as References and genparm by ref to
		/// _MF_PERFORM_496014_122. It is the only entry point that keeps genparm in anp rather than
		/// anc; anp is where TLOGOPEN keeps its handler and TLOGCOMC keeps name1.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGDELF(global::QuabeVex.COBOL.Program.Reference @appname, global::QuabeVex.COBOL.Program.Reference @filename,
		                      ref UInt32 @genparm, global::QuabeVex.COBOL.Program.Reference @linecount)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				// amy/amz stay empty here even though TLOGCLSE uses them for appname. This method
				// puts appname in anl/anm and filename in ann/ano instead.
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@ane = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anf = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_REF = (@appname);
				_MF_LOCAL_BLOCK.@anl = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anm = _MF_REF.Index;
				_MF_REF = (@filename);
				_MF_LOCAL_BLOCK.@ann = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@ano = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				// genparm is stored in anp, not anc, so anc keeps whatever the init call gave it.
				_MF_LOCAL_BLOCK.@anp = @genparm;
				_MF_PERFORM_496014_122(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			// Read back from anp, the same field it was stored in, so the round trip stays
			// consistent for this method.
			@genparm = _MF_LOCAL_BLOCK.@anp;
			global::System.Byte[ ] _MF_TEMP_7 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_7[15464]) << 8)
			           + _MF_TEMP_7[15465]) << 8) + _MF_TEMP_7[15466]) << 8)
			       + _MF_TEMP_7[15467];
		}

		/// <summary>
		/// Takes genparm by ref and linecount as a Reference, then runs _MF_PERFORM_496014_121.
		/// linecount goes into anw/anx here rather than the ane/anf most other entry points use.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGTRAN(ref UInt32 @genparm, global::QuabeVex.COBOL.Program.Reference @linecount)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_LOCAL_BLOCK.@ane = null;
				_MF_LOCAL_BLOCK.@anf = 0;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_LOCAL_BLOCK.@ann = null;
				_MF_LOCAL_BLOCK.@ano = 0;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				// Every Reference pair except anw/anx is cleared in this call.
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@anw = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anx = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_PERFORM_496014_121(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			// genparm comes back from anc, where it was placed before the perform call.
			@genparm = _MF_LOCAL_BLOCK.@anc;
			global::System.Byte[ ] _MF_TEMP_8 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_8[15464]) << 8)
			           + _MF_TEMP_8[15465]) << 8) + _MF_TEMP_8[15466]) << 8)
			       + _MF_TEMP_8[15467];
		}

		/// <summary>
		/// Shares its layout with TLOGCOMB, TLOGROLB and TLOGROLL: genparm in anc, linecount in
		/// ane/anf and every other pair cleared. Only the routine called differs among the four,
		/// _MF_PERFORM_496014_120 here.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGCOMP(ref UInt32 @genparm, global::QuabeVex.COBOL.Program.Reference @linecount)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@ane = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anf = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_LOCAL_BLOCK.@ann = null;
				_MF_LOCAL_BLOCK.@ano = 0;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				// Set after all pairs are filled, as in the other entry points, so nothing below
				// overwrites it before the call.
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_PERFORM_496014_120(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			@genparm = _MF_LOCAL_BLOCK.@anc;
			global::System.Byte[ ] _MF_TEMP_10 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_10[15464]) << 8)
			            + _MF_TEMP_10[15465]) << 8) + _MF_TEMP_10[15466]) << 8)
			       + _MF_TEMP_10[15467];
		}

		/// <summary>
		/// Runs _MF_PERFORM_496014_119 with the same argument layout as TLOGCOMP.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGCOMB(ref UInt32 @genparm, global::QuabeVex.COBOL.Program.Reference @linecount)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@ane = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anf = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_LOCAL_BLOCK.@ann = null;
				_MF_LOCAL_BLOCK.@ano = 0;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_PERFORM_496014_119(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			@genparm = _MF_LOCAL_BLOCK.@anc;
			global::System.Byte[ ] _MF_TEMP_11 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_11[15464]) << 8)
			            + _MF_TEMP_11[15465]) << 8) + _MF_TEMP_11[15466]) << 8)
			       + _MF_TEMP_11[15467];
		}

		/// <summary>
		/// Adds name1 by ref and name2 as a Reference to the TLOGCOMP layout, which moves fields
		/// around. name2 takes ane/anf, the pair linecount uses in TLOGCOMP, and linecount moves to
		/// ann/ano. name1 goes into anp beside genparm in anc, and both come back after
		/// _MF_PERFORM_496014_118.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGCOMC(ref UInt32 @genparm, global::QuabeVex.COBOL.Program.Reference @linecount, ref UInt32 @name1,
		                      global::QuabeVex.COBOL.Program.Reference @name2)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				// name2 and linecount swap places compared with TLOGCOMP. Passing them in the
				// other order would put each value in the pair used for the other.
				_MF_REF = (@name2);
				_MF_LOCAL_BLOCK.@ane = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anf = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@ann = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@ano = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_LOCAL_BLOCK.@anp = @name1;
				_MF_PERFORM_496014_118(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			// name1 is read from anp and genparm from anc. Both were set just before the call, so
			// an unchanged field returns the caller's own value.
			@genparm = _MF_LOCAL_BLOCK.@anc;
			@name1 = _MF_LOCAL_BLOCK.@anp;
			global::System.Byte[ ] _MF_TEMP_12 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_12[15464]) << 8)
			            + _MF_TEMP_12[15465]) << 8) + _MF_TEMP_12[15466]) << 8)
			       + _MF_TEMP_12[15467];
		}

		/// <summary>
		/// Runs _MF_PERFORM_496014_117 with the TLOGCOMP layout.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGROLB(ref UInt32 @genparm, global::QuabeVex.COBOL.Program.Reference @linecount)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@ane = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anf = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_LOCAL_BLOCK.@ann = null;
				_MF_LOCAL_BLOCK.@ano = 0;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_PERFORM_496014_117(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			@genparm = _MF_LOCAL_BLOCK.@anc;
			global::System.Byte[ ] _MF_TEMP_13 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_13[15464]) << 8)
			            + _MF_TEMP_13[15465]) << 8) + _MF_TEMP_13[15466]) << 8)
			       + _MF_TEMP_13[15467];
		}

		/// <summary>
		/// Runs _MF_PERFORM_496014_116, again with the TLOGCOMP layout: genparm in anc and
		/// linecount in ane/anf.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGROLL(ref UInt32 @genparm, global::QuabeVex.COBOL.Program.Reference @linecount)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@ane = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anf = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_LOCAL_BLOCK.@ann = null;
				_MF_LOCAL_BLOCK.@ano = 0;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_PERFORM_496014_116(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			@genparm = _MF_LOCAL_BLOCK.@anc;
			global::System.Byte[ ] _MF_TEMP_15 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_15[15464]) << 8)
			            + _MF_TEMP_15[15465]) << 8) + _MF_TEMP_15[15466]) << 8)
			       + _MF_TEMP_15[15467];
		}

		/// <summary>
		/// Takes only genparm, so no _MF_REF local is declared and all twenty-four Reference pairs
		/// are cleared before _MF_PERFORM_496014_115 runs.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGSKIP(ref UInt32 @genparm)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_LOCAL_BLOCK.@ane = null;
				_MF_LOCAL_BLOCK.@anf = 0;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_LOCAL_BLOCK.@ann = null;
				_MF_LOCAL_BLOCK.@ano = 0;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				// The only argument carried into the block. Any other input the routine uses has
				// to come from the init call or from instance state such as _MF_WSBLOCK.
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_PERFORM_496014_115(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			@genparm = _MF_LOCAL_BLOCK.@anc;
			global::System.Byte[ ] _MF_TEMP_16 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_16[15464]) << 8)
			            + _MF_TEMP_16[15465]) << 8) + _MF_TEMP_16[15466]) << 8)
			       + _MF_TEMP_16[15467];
		}

		/// <summary>
		/// Same shape as TLOGSKIP but runs _MF_PERFORM_496014_114. Apart from the status, genparm
		/// is the only value that goes in or comes out.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGENDS(ref UInt32 @genparm)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				_MF_LOCAL_BLOCK.@amy = null;
				_MF_LOCAL_BLOCK.@amz = 0;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				_MF_LOCAL_BLOCK.@ane = null;
				_MF_LOCAL_BLOCK.@anf = 0;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_LOCAL_BLOCK.@ann = null;
				_MF_LOCAL_BLOCK.@ano = 0;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				_MF_LOCAL_BLOCK.@anc = @genparm;
				_MF_PERFORM_496014_114(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			@genparm = _MF_LOCAL_BLOCK.@anc;
			global::System.Byte[ ] _MF_TEMP_17 = _MF_WSBLOCK;
			return (((((((global::System.Int32)_MF_TEMP_17[15464]) << 8)
			            + _MF_TEMP_17[15465]) << 8) + _MF_TEMP_17[15466]) << 8)
			       + _MF_TEMP_17[15467];
		}

		/// <summary>
		/// Carries the most scalars of any entry point: genparm in anc, logdatalen in anp, and
		/// tlsec in ant and tltime in anv, the last two as UInt64. All four are copied back after
		/// _MF_PERFORM_496014_113. The References go to amy/amz (linecount), ane/anf (tltimeu) and
		/// ann/ano (logdata).
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable()]
		public Int32 TLOGWRTE
			(ref UInt32 @genparm, global::QuabeVex.COBOL.Program.Reference @linecount, global::QuabeVex.COBOL.Program.Reference @logdata,
			 ref UInt32 @logdatalen, ref UInt64 @tlsec, ref UInt64 @tltime, global::QuabeVex.COBOL.Program.Reference @tltimeu)
		{
			_MF_LCTYPE_2 _MF_LOCAL_BLOCK = default (global::QuabeVex.COBOL.FileHandler.@GARDELIO._MF_LCTYPE_2);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_TH = default (global::QuabeVex.COBOL.Program.RunUnitThread);
			global::QuabeVex.COBOL.Program.Reference _MF_REF;
			try
			{
				_MF_TH = global::QuabeVex.COBOL.Program.Control.@ProgramEnter
				         (this);
				_MF_INITDAT_0007918E(ref _MF_LOCAL_BLOCK);
				_MF_REF = (@linecount);
				_MF_LOCAL_BLOCK.@amy = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@amz = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ana = null;
				_MF_LOCAL_BLOCK.@anb = 0;
				// tltimeu is passed as a Reference, unlike tlsec and tltime, so it is not among
				// the values copied back explicitly after the call.
				_MF_REF = (@tltimeu);
				_MF_LOCAL_BLOCK.@ane = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@anf = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@ang = null;
				_MF_LOCAL_BLOCK.@anh = 0;
				_MF_LOCAL_BLOCK.@ani = null;
				_MF_LOCAL_BLOCK.@anj = 0;
				_MF_LOCAL_BLOCK.@anl = null;
				_MF_LOCAL_BLOCK.@anm = 0;
				_MF_REF = (@logdata);
				_MF_LOCAL_BLOCK.@ann = _MF_REF.Bytes;
				_MF_LOCAL_BLOCK.@ano = _MF_REF.Index;
				_MF_LOCAL_BLOCK.@anq = null;
				_MF_LOCAL_BLOCK.@anr = 0;
				_MF_LOCAL_BLOCK.@anw = null;
				_MF_LOCAL_BLOCK.@anx = 0;
				_MF_LOCAL_BLOCK.@any = null;
				_MF_LOCAL_BLOCK.@anz = 0;
				_MF_LOCAL_BLOCK.@aoa = null;
				_MF_LOCAL_BLOCK.@aob = 0;
				_MF_LOCAL_BLOCK.@aoc = null;
				_MF_LOCAL_BLOCK.@aod = 0;
				_MF_LOCAL_BLOCK.@aoe = null;
				_MF_LOCAL_BLOCK.@aof = 0;
				_MF_LOCAL_BLOCK.@aog = null;
				_MF_LOCAL_BLOCK.@aoh = 0;
				_MF_LOCAL_BLOCK.@aoi = null;
				_MF_LOCAL_BLOCK.@aoj = 0;
				_MF_LOCAL_BLOCK.@aok = null;
				_MF_LOCAL_BLOCK.@aol = 0;
				_MF_LOCAL_BLOCK.@aom = null;
				_MF_LOCAL_BLOCK.@aon = 0;
				_MF_LOCAL_BLOCK.@aoo = null;
				_MF_LOCAL_BLOCK.@aop = 0;
				_MF_LOCAL_BLOCK.@aoq = null;
				_MF_LOCAL_BLOCK.@aor = 0;
				_MF_LOCAL_BLOCK.@aos = null;
				_MF_LOCAL_BLOCK.@aot = 0;
				_MF_LOCAL_BLOCK.@aou = null;
				_MF_LOCAL_BLOCK.@aov = 0;
				_MF_LOCAL_BLOCK.@aox = null;
				_MF_LOCAL_BLOCK.@aoy = 0;
				_MF_LOCAL_BLOCK.@aoz = null;
				_MF_LOCAL_BLOCK.@apa = 0;
				_MF_LOCAL_BLOCK.@apb = null;
				_MF_LOCAL_BLOCK.@apc = 0;
				_MF_LOCAL_BLOCK.@anc = @genparm;
				// logdatalen shares anp with TLOGOPEN's handler and TLOGCOMC's name1. Each call
				// builds its own block, so this reuse never mixes values between calls.
				_MF_LOCAL_BLOCK.@anp = @logdatalen;
				_MF_LOCAL_BLOCK.@ant = @tlsec;
				_MF_LOCAL_BLOCK.@anv = @tltime;
				_MF_PERFORM_496014_113(ref _MF_LOCAL_BLOCK);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.@ProgramExit
				(_MF_TH);
			}
			// All four scalars are overwritten from the block. Any change the routine made to the
			// length or the two time values reaches the caller, but only if it did not throw.
			@genparm = _MF_LOCAL_BLOCK.@anc;
			@logdatalen = _MF_LOCAL_BLOCK.@anp;
			@tlsec = _MF_LOCAL_BLOCK.@ant;
			@tltime = _MF_LOCAL_BLOCK.@anv;
			global::System.Byte[ ] _MF_TEMP_18 = _MF_WSBLOCK;
			// Same four-byte, big-endian status as every other entry point, read from the shared
			// buffer only after ProgramExit has run.
			return (((((((global::System.Int32)_MF_TEMP_18[15464]) << 8)
			            + _MF_TEMP_18[15465]) << 8) + _MF_TEMP_18[15466]) << 8)
			       + _MF_TEMP_18[15467];
		}
	}
}
