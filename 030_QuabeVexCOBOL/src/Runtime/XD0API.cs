/*
 * Allocates or frees a heap block through MemoryAPI, chosen by a two-byte parameter: 0 allocates
 * the four-byte length and stores the pointer, 1 frees the pointed block and stores a null
 * pointer. A non-zero program id or any other parameter raises runtime error 164.
 */
using System;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime {
#pragma warning disable 1591 // missing XML comment info for public visible type or members
	/// <summary>This class suports the "x'D0'" API</summary>
	[CLSCompliant(false)]
	[Callable]
	public class XD0API {
		[Callable]
		public static void CBL_XD0(
			Reference datap,
			Reference lenp,
			Reference progidp,
			Reference param
		) {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			if (progidp.Get2CompX() != 0) {
				throw new COBOLRuntimeException(
					runUnit,
					164,
					new ArgumentException("x'D0'")
				);
			}
			switch (param.Get2CompX()) {
			case 0: {
				uint len = lenp.Get4CompX();
				Reference block = MemoryAPI.Alloc(runUnit, len, false);
				datap.PutPointer(block, runUnit);
			}
				break;
			case 1: {
				Reference block = datap.GetPointer(runUnit);
				MemoryAPI.Free(runUnit, block);
				// Clearing the pointer keeps a later call from freeing the same block twice.
				datap.PutPointer(Reference.getNull(), runUnit);
			}
				break;
			default:
				throw new COBOLRuntimeException(
					runUnit,
					164,
					new ArgumentException("x'D0'")
				);
			}
		}
	}
}
