using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

using QuabeVex.COBOL.Program;

using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Debugging
{
    /// <remarks>
    /// This class can be used by the debugger to store/query/manipulate binary integers.
    /// </remarks>
    [CLSCompliant(false)]
	public class DbgCompX
	{
        ///<remarks>
        /// Equivalent of the binary interpreter routine.
        /// </remarks>
		public static uint Load32bitU(byte[] src, int soff, int slen)
		{
			return CompX.Load32bitU(src, soff, slen);
		}

        ///<remarks>
        /// Equivalent of the binary interpreter routine.
        /// </remarks>
		public static int Load32bitS(byte[] src, int soff, int slen)
		{
			return CompX.Load32bitS(src, soff, slen);
		}

        ///<remarks>
        /// Equivalent of the binary interpreter routine.
        /// </remarks>
		public static ulong Load64bitU(byte[] src, int soff, int slen)
		{
			return CompX.Load64bitU(src, soff, slen);
		}

        ///<remarks>
        /// Equivalent of the binary interpreter routine.
        /// </remarks>
		public static long Load64bitS(byte[] src, int soff, int slen)
		{
			return CompX.Load64bitS(src, soff, slen);
		}

        ///<remarks>
        /// Equivalent of the binary interpreter routine.
        /// </remarks>
		public static void Store32bitU(uint val, byte[] tgt, int toff, int tlen)
		{
			CompX.Store32bitU(val, tgt, toff, tlen);
		}

        ///<remarks>
        /// Equivalent of the binary interpreter routine.
        /// </remarks>
		public static void Store32bitS(int val, byte[] tgt, int toff, int tlen)
		{
			CompX.Store32bitS(val, tgt, toff, tlen);
		}

        ///<remarks>
        /// Equivalent of the binary interpreter routine.
        /// </remarks>
		public static void Store64bitU(ulong val, byte[] tgt, int toff, int tlen)
		{
			CompX.Store64bitU(val, tgt, toff, tlen);
		}

        ///<remarks>
        /// Equivalent of the binary interpreter routine.
        /// </remarks>
		public static void Store64bitS(long val, byte[] tgt, int toff, int tlen)
		{
			CompX.Store64bitS(val, tgt, toff, tlen);
		}
	};

    /// <remarks>
    /// This class can be used by the debugger to store/query/manipulate packed decimals.
    /// </remarks>
    [CLSCompliant(false)]
	public class DbgPackedDecimal
	{
        ///<remarks>
        /// Equivalent of the packed decimal interpreter routine.
        /// </remarks>
		public static int Load32bit(byte[] src, int soff, int sdig)
		{
			return PackedDecimal.Load32bit(src, soff, sdig);
		}

        ///<remarks>
        /// Equivalent of the packed decimal interpreter routine.
        /// </remarks>
		public static long Load64bit(byte[] src, int soff, int sdig)
		{
			return PackedDecimal.Load64bit(src, soff, sdig);
		}

        ///<remarks>
        /// Equivalent of the packed decimal interpreter routine.
        /// </remarks>
		public static long Load64bit6(byte[] src, int soff, int sdig)
		{
			return PackedDecimal.Load64bit6(src, soff, sdig);
		}

        ///<remarks>
        /// Equivalent of the packed decimal interpreter routine.
        /// </remarks>
		public static void Store32bitU(uint val, byte[] tgt, int toff, int tdig)
		{
			PackedDecimal.Store32bitU(val, tgt, toff, tdig);
		}

        ///<remarks>
        /// Equivalent of the packed decimal interpreter routine.
        /// </remarks>
		public static void Store32bitS(int val, byte[] tgt, int toff, int tdig)
		{
			PackedDecimal.Store32bitS(val, tgt, toff, tdig);
		}

        ///<remarks>
        /// Equivalent of the packed decimal interpreter routine.
        /// </remarks>
		public static void Store64bitU(ulong val, byte[] tgt, int toff, int tdig)
		{
			PackedDecimal.Store64bitU(val, tgt, toff, tdig);
		}


        ///<remarks>
        /// Equivalent of the packed decimal interpreter routine.
        /// </remarks>
		public static void Store64bitS(long val, byte[] tgt, int toff, int tdig)
		{
			PackedDecimal.Store64bitS(val, tgt, toff, tdig);
		}

        ///<remarks>
        /// Equivalent of the packed decimal interpreter routine.
        /// </remarks>
		public static int Test3U(byte[] src, int soff, int sdig)
		{
			return PackedDecimal.Test3U(src, soff, sdig);
		}

        ///<remarks>
        /// Equivalent of the packed decimal interpreter routine.
        /// </remarks>
		public static int Test3S(byte[] src, int soff, int sdig)
		{
			return PackedDecimal.Test3S(src, soff, sdig);
		}
	}

    /// <remarks>
    /// This class can be used by the debugger to load numeric data items as dotnet BigDecimals.
    /// </remarks>
    [CLSCompliant(false)]
	public class DbgBigDecimal
	{
        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadDisplayU(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadDisplayU(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadDisplayLI(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadDisplayLI(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadDisplayTI(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadDisplayTI(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadDisplayLS(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadDisplayLS(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadDisplayTS(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadDisplayTS(src, soff, sdig, alignment);
		}
		
        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreDisplayU(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment)
		{
			BigDecimal.StoreDisplayU(bd, tgt, toff, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreDisplayLI(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment)
		{
			BigDecimal.StoreDisplayLI(bd, tgt, toff, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreDisplayTI(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment)
		{
			BigDecimal.StoreDisplayTI(bd, tgt, toff, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreDisplayLS(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment)
		{
			BigDecimal.StoreDisplayLS(bd, tgt, toff, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreDisplayTS(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment)
		{
			BigDecimal.StoreDisplayTS(bd, tgt, toff, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadComp3U(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadComp3U(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadComp3S(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadComp3S(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreComp3U(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment)
		{
			BigDecimal.StoreComp3U(bd, tgt, toff, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreComp3S(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment)
		{
			BigDecimal.StoreComp3S(bd, tgt, toff, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadComp5U(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadComp5U(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadComp5S(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadComp5S(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreComp5U(BigDecimal bd, byte[] tgt, int toff, int tlen, int tdig, int alignment)
		{
			BigDecimal.StoreComp5U(bd, tgt, toff, tlen, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreComp5S(BigDecimal bd, byte[] tgt, int toff, int tlen, int tdig, int alignment)
		{
			BigDecimal.StoreComp5S(bd, tgt, toff, tlen, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadCompXU(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadCompXU(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static BigDecimal LoadCompXS(byte[] src, int soff, int sdig, int alignment)
		{
			return BigDecimal.LoadCompXS(src, soff, sdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreCompXU(BigDecimal bd, byte[] tgt, int toff, int tlen, int tdig, int alignment)
		{
			BigDecimal.StoreCompXU(bd, tgt, toff, tlen, tdig, alignment);
		}

        ///<remarks>
        /// Equivalent of the BigDecimal interpreter routine.
        /// </remarks>
		public static void StoreCompXS(BigDecimal bd, byte[] tgt, int toff, int tlen, int tdig, int alignment)
		{
			BigDecimal.StoreCompXS(bd, tgt, toff, tlen, tdig, alignment);
		}

        ///<remarks>
        /// Convert MScobol scaled numbers to dotNET decimal.
        /// </remarks>
        public static decimal ConvertToDecimal(int val, int alignment)
        {
            return BigDecimal.ConvertToDecimal(val, alignment);
        }
    }

    /// <remarks>
    /// This class can be used by the debugger to convert QuabeVex COBOL data types (for
    /// example COBOL alphanumerics) to .NET value types (such as strings).
    /// </remarks>
    [CLSCompliant(false)]
	public class DbgHelper
	{
        ///<remarks>
        /// Converts alphanumeric data item (described by the byte array
        /// passed in) to a String value type.
        /// </remarks>
		public static string MoveAlphaToString(byte[] src, int soff, int slen)
		{
			return MoveAlphaToString(src, soff, slen, RunUnit.GetCurrentRunUnit());
		}
        ///<remarks>
        /// Converts alphanumeric data item (described by the byte array
        /// passed in) to a String value type.
        /// </remarks>
        /// <param name="pgInstance">The IObjectControl for the program instance.</param>
        public static string MoveAlphaToString(byte[] src, int soff, int slen, IObjectControl pgInstance)
		{
            return MoveAlphaToString(src, soff, slen, RunUnit.GetCurrentRunUnit(pgInstance));
		}

        /// <summary>
        /// A null source fails with a runtime error that carries the run unit.
        /// </summary>
        public static string MoveAlphaToString(byte[] src, int soff, int slen, RunUnit runUnit)
        {
            if (src == null)
            {
                throw new COBOLRuntimeException(runUnit,ErrorCode.ERR_EXPT_UNEXPT_RUNTIME);
            }
            // Decoding uses the run unit's current code page, so the same bytes can give different
            // strings under different code pages.
            var conv = runUnit.CurrentCodePage.GetDecoder();
            // The characters are counted first so the buffer can be sized exactly. The count from
            // GetChars is used in case it differs.
            int slen2 = conv.GetCharCount(src, soff, slen);
            char[] tchars = new char[slen2];
            slen2 = conv.GetChars(src, soff, slen, tchars,0);
            return new String(tchars, 0, slen2);
        }
    }

    /// <remarks>
    /// This class can be used by the debugger to simulate OpenDisplay.
    /// </remarks>
    [CLSCompliant(false)]
	public class DbgDisplay
	{
        ///<remarks>
        /// Equivalent of the display interpreter routine.
        /// </remarks>
		public static int TestU(byte[] src, int soff, int sdig)
		{
			return Display.TestU(src, soff, sdig);
		}

        ///<remarks>
        /// Equivalent of the display interpreter routine.
        /// </remarks>
		public static int TestLI(byte[] src, int soff, int sdig)
		{
			return Display.TestLI(src, soff, sdig);
		}

        ///<remarks>
        /// Equivalent of the display interpreter routine.
        /// </remarks>
		public static int TestTI(byte[] src, int soff, int sdig)
		{
			return Display.TestTI(src, soff, sdig);
		}

        ///<remarks>
        /// Equivalent of the display interpreter routine.
        /// </remarks>
		public static int TestLS(byte[] src, int soff, int sdig)
		{
			return Display.TestLS(src, soff, sdig);
		}

        ///<remarks>
        /// Equivalent of the display interpreter routine.
        /// </remarks>
		public static int TestTS(byte[] src, int soff, int sdig)
		{
			return Display.TestTS(src, soff, sdig);
		}
	}

    /// <remarks>
    /// This class can be used by the debugger to simulate Procedure Pointer.
    /// </remarks>
    [CLSCompliant(false)]
	public class DbgProcedurePointer
	{
        ///<remarks>
        /// Get procedure pointer for the handle.
        /// </remarks>
		public static ProcedurePointer GetProcedurePointer32(int handle)
		{
			// No program instance is given, and a failed lookup returns null.
			return GetProcedurePointer32(handle, null);
		}

        ///<remarks>
        /// Get procedure pointer for the handle.
        /// </remarks>
		public static ProcedurePointer GetProcedurePointer64(long handle)
		{
			return GetProcedurePointer64(handle, null);
		}

        ///<remarks>
        /// Get procedure pointer for the handle.
        /// </remarks>
		public static ProcedurePointer GetProcedurePointer32(int handle, IObjectControl pgInstance)
		{
			// Any exception from the lookup is swallowed and null is returned instead, so the
			// caller must check for null.
			ProcedurePointer pp = null;
			try
			{
				pp = ProcedurePointer.GetProcedurePointer32(handle, pgInstance);
			}
			catch
			{

			}
			return pp;
		}

        ///<remarks>
        /// Get procedure pointer for the handle.
        /// </remarks>
		public static ProcedurePointer GetProcedurePointer64(long handle, IObjectControl pgInstance)
		{
			// As in the 32-bit overload, a failure gives null rather than an exception.
			ProcedurePointer pp = null;
			try
			{
				pp = ProcedurePointer.GetProcedurePointer64(handle, pgInstance);
			}
			catch
			{

			}
			return pp;
		}
	};
}
