/*
 * Callable routines that pack their COBOL arguments into object arrays and forward them to
 * procedures fetched by number from ARUtils.GetSLRFunction, returning that procedure's result.
 * Lengths and output slots travel as 4-byte COMP-5 references created on each call. Values the
 * procedure writes into those slots are copied back to the caller's arguments afterwards.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using System;
using QuabeVex.COBOL.Runtime.Common;
using System.Diagnostics;

namespace QuabeVex.COBOL.Runtime
{

	/// <summary>
	/// COBOL RT library class for internal use
	/// </summary>
	[CLSCompliant(false)]
	[Callable]
	public class RmLib2
	{
		[DebuggerNonUserCode]
		[Callable]
		public static int C_GETLASTFILENAME(Reference opGiving, Reference filename, params Reference [] Args) {
			Reference getlast;
			Reference filelen;
			ProcedurePointer proc;
			object [] parameters;
			int ret;

			getlast = new Reference (4);
			parameters = new object [4];
			parameters [0] = filename;
			filelen = new Reference (4);
			filelen.Put4Comp5 ((uint)filename.Length);
			parameters [2] = filelen;
			if (Args == null || Args.Length == 0) {
				getlast.Put4Comp5 (0); 
				parameters [1] = Reference.getNull ();
			}
			else {
				if (Args.Length > 1) {
					return 1;
				}
				getlast.Put4Comp5 ((uint)Args[0].Length);
				parameters [1] = Args [0];
			}
			parameters [3] = getlast;
			proc = ARUtils.GetSLRFunction (3);
			ret = (int)proc.call (0, parameters);
			

			return ret;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int DELETE(Reference opGiving, Reference fileName, params Reference [] Args) {
			Reference filelen;
			Reference retlen;
			ProcedurePointer proc;
			object [] parameters;
			int ret;

			filelen = new Reference (4);
			retlen = new Reference (4);
			proc = ARUtils.GetSLRFunction (10);
			parameters = new object [3];
			parameters [0] = fileName;
			filelen.Put4Comp5 ((uint)fileName.Length);
			retlen.Put4Comp5 (0);
			parameters [1] = retlen;
			parameters [2] = filelen;
			ret = (int)proc.call (0, parameters);
			// The procedure has already run when extra arguments are checked, so with two or more
			// of them the delete has been attempted, yet 1 is returned and nothing is copied back.
			if (Args != null && Args.Length > 0) {
				if (Args.Length != 1) {
					return 1;
				}
				Args [0].UInt32 = retlen.Get4Comp5();
			}
			return ret;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_OSLOCKINFO(Reference opGiving, Reference procID) {
			Reference retlen;
			ProcedurePointer proc;
			object [] parameters;
			int ret;

			retlen = new Reference (4);
			retlen.Put4Comp5 (0);
			proc = ARUtils.GetSLRFunction (14);
			parameters = new object [1];
			parameters [0] = retlen;
			ret = (int)proc.call (0, parameters);
			// The value the procedure left in the 4-byte slot becomes procID's unsigned value.
			procID.UInt32 = retlen.Get4Comp5();
			return ret;
		}
	}
}
