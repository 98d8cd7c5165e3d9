using System;
using CobolType = QuabeVex.COBOL.Program.Comp2Solbenor.CobolType;


namespace QuabeVex.COBOL.Program
{
	/// <summary>
	/// Utilities to support the translation between the ACUCOBOL style COMP-2 runtime
	/// implementation and the Managed COBOL runtime implementation.
	/// </summary>
	[CLSCompliant(false)]
	public class Comp2Solbenor
	{
		/// <summary>
		/// Sign bytes sit one position after the digits, at offset + length. 0xb is the positive
		/// sign written for ACUCOBOL, 0xc the positive sign for other dialects, and 0xd the
		/// negative sign for all.
		/// </summary>
		internal const int C2SGN_SOLBENOR_POS = 0xb;
		internal const int C2SGN_POS = 0xc;
		internal const int C2SGN_NEG = 0xd;

		internal enum CobolType
		{
			ACUCOBOL = 1, MBPCOBOL, IBMCOBOL, MF_COBOL, NCRCOBOL, REALIACOBOL, VAXCOBOL
		}

		/// <summary>
		/// Load native value from COMP-2 numeric
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <returns></returns>
		public static int Load32bitU(byte[] src, int soff, int slen)
		{
			return (int)LoadComp2U(src, soff, slen);
		}

		/// <summary>
		/// Load native value from COMP-2 numeric
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <returns></returns>
		public static int Load32bitS(byte[] src, int soff, int slen)
		{
			return (int)LoadComp2S(src, soff, slen);
		}

		/// <summary>
		/// Load native value from COMP-2 numeric
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <returns></returns>
		public static long Load64bitU(byte[] src, int soff, int slen)
		{
			return LoadComp2U(src, soff, slen);
		}

		/// <summary>
		/// Load native value from COMP-2 numeric
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <returns></returns>
		public static long Load64bitS(byte[] src, int soff, int slen)
		{
			return LoadComp2S(src, soff, slen);
		}

		/// <summary>
		/// Store native value as COMP-2 numeric
		/// </summary>
		/// <param name="val"></param>
		/// <param name="tgt"></param>
		/// <param name="toff"></param>
		/// <param name="tlen"></param>
		public static void Store32bitU(int val, byte[] tgt, int toff, int tlen)
		{
			// Only the magnitude is stored and no sign byte is written, so -42 is stored as 4,2
			// just like 42.
			StoreComp2U((ulong)(val < 0 ? -val : val), tgt, toff, tlen);
		}

		/// <summary>
		/// Store native value as COMP-2 numeric
		/// </summary>
		/// <param name="val"></param>
		/// <param name="tgt"></param>
		/// <param name="toff"></param>
		/// <param name="tlen"></param>
		public static void Store32bitUU(uint val, byte[] tgt, int toff, int tlen)
		{
			StoreComp2U(val, tgt, toff, tlen);
		}

		/// <summary>
		/// Store native value as COMP-2 numeric
		/// </summary>
		/// <param name="val"></param>
		/// <param name="tgt"></param>
		/// <param name="toff"></param>
		/// <param name="tlen"></param>
		public static void Store64bitU(long val, byte[] tgt, int toff, int tlen)
		{
			StoreComp2U((ulong)(val < 0 ? -val : val), tgt, toff, tlen);
		}

		/// <summary>
		/// Store native value as COMP-2 numeric
		/// </summary>
		/// <param name="val"></param>
		/// <param name="tgt"></param>
		/// <param name="toff"></param>
		/// <param name="tlen"></param>
		public static void Store64bitUU(ulong val, byte[] tgt, int toff, int tlen)
		{
			StoreComp2U(val, tgt, toff, tlen);
		}

		/// <summary>
		/// Store native value as COMP-2 numeric
		/// </summary>
		/// <param name="val"></param>
		/// <param name="tgt"></param>
		/// <param name="toff"></param>
		/// <param name="tlen"></param>
		public static void Store32bitS(int val, byte[] tgt, int toff, int tlen)
		{
			StoreComp2S(val, tgt, toff, tlen, CobolType.MF_COBOL);
		}

		/// <summary>
		/// Store native value as COMP-2 numeric
		/// </summary>
		/// <param name="val"></param>
		/// <param name="tgt"></param>
		/// <param name="toff"></param>
		/// <param name="tlen"></param>
		public static void Store64bitS(long val, byte[] tgt, int toff, int tlen)
		{
			StoreComp2S(val, tgt, toff, tlen, CobolType.MF_COBOL);
		}

		/// <summary>
		/// Store native value as COMP-2 numeric
		/// </summary>
		/// <param name="val"></param>
		/// <param name="tgt"></param>
		/// <param name="toff"></param>
		/// <param name="tlen"></param>
		public static void Store32bitSSolbenor(int val, byte[] tgt, int toff, int tlen)
		{
			StoreComp2S(val, tgt, toff, tlen, CobolType.ACUCOBOL);
		}

		/// <summary>
		/// Store native value as COMP-2 numeric
		/// </summary>
		/// <param name="val"></param>
		/// <param name="tgt"></param>
		/// <param name="toff"></param>
		/// <param name="tlen"></param>
		public static void Store64bitSSolbenor(long val, byte[] tgt, int toff, int tlen)
		{
			StoreComp2S(val, tgt, toff, tlen, CobolType.ACUCOBOL);
		}

		/// <summary>
		/// Test if COMP-2 numeric represents an unsigned value
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <returns></returns>
		public static bool IsNumericComp2U(byte[] src, int soff, int slen)
		{
			// Each digit occupies a whole byte holding 0 to 9, and any byte above 9 fails. A zero
			// length passes. The sign byte after the digits is not inspected here.
			while (--slen >= 0)
			{
				if (src[soff + slen] > 9)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Test if COMP-2 numeric represents a signed value
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <returns></returns>
		public static bool IsNumericComp2S(byte[] src, int soff, int slen)
		{
			if (!IsNumericComp2U(src, soff, slen))
				return false;

			// The whole sign byte must equal one of the three sign values.
			int sign = src[soff + slen];
			return
				sign == C2SGN_SOLBENOR_POS ||
				sign == C2SGN_POS ||
				sign == C2SGN_NEG;
		}

		/// <summary>
		/// Test if COMP-2 numeric represents an unsigned value
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <returns></returns>
		public static int TestComp2U(byte[] src, int soff, int slen)
		{
			// Returns 1 when the field is not numeric and 0 when it is, the reverse of the bool
			// test.
			if (!IsNumericComp2U(src, soff, slen))
				return 1;
			return 0;
		}

		/// <summary>
		/// Test if COMP-2 numeric represents a signed value
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <returns></returns>
		public static int TestComp2S(byte[] src, int soff, int slen)
		{
			if (!IsNumericComp2S(src, soff, slen))
				return 1;
			return 0;
		}

		/// <summary>
		/// Check if COMP-2 numeric represents an unsigned value
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <param name="pgInstance"></param>
		public static void CheckComp2U(byte[] src, int soff, int slen, IObjectControl pgInstance)
		{
			if (TestComp2U(src, soff, slen) != 0)
			{
				COBOLRuntimeException.Check_COBSW_F(pgInstance);
			}
		}

		/// <summary>
		/// Check if COMP-2 numeric represents a signed value
		/// </summary>
		/// <param name="src"></param>
		/// <param name="soff"></param>
		/// <param name="slen"></param>
		/// <param name="pgInstance"></param>
		public static void CheckComp2S(byte[] src, int soff, int slen, IObjectControl pgInstance)
		{
			if (TestComp2S(src, soff, slen) != 0)
			{
				COBOLRuntimeException.Check_COBSW_F(pgInstance);
			}
		}


		/// <summary>
		/// Only the low nibble of each byte is used, so 0x35 reads as 5. Example: bytes 00 01 02 03
		/// give 123. Up to 18 digits always fit in a long.
		/// </summary>
		internal static long LoadComp2U(byte[] src, int soff, int slen)
		{
			long ret = 0;

			if (slen == 0)
				return 0;

			// Skips leading zero digits, and a field of all zeros returns 0 here. The first
			// non-zero digit is left in ret, and the loop below adds the rest.
			while ((ret = src[soff++] & 0xf) == 0)
			{
				if (--slen == 0)
					return 0;
			}

			while (--slen > 0)
			{
				ret *= 10;
				ret += (src[soff++] & 0xf);
			}

			return ret;
		}

		internal static long LoadComp2S(byte[] src, int soff, int slen)
		{
			// toff is the sign byte after the digits. Any low nibble other than 0xd, including 0xb
			// and 0xc, leaves the value positive.
			int toff = soff + slen;
			long ret = LoadComp2U(src, soff, slen);
			if ((src[toff] & 0xf) == C2SGN_NEG)
				ret = -ret;
			return ret;
		}

		internal static void StoreComp2U(ulong val, byte[] tgt, int toff, int tlen)
		{
			// Digits are written right to left, ending at toff+tlen-1, and nothing past that is
			// touched. If the value has more digits than tlen, the high-order digits are dropped:
			// 12345 stored into three bytes gives 3,4,5. Leading positions are zero-filled, so 0
			// gives all zeros.
			int idx = toff + tlen;
			while (val > 0)
			{
				byte digit = (byte)(val % 10);
				val = val / 10;
				if (idx <= toff)
					break;
				tgt[--idx] = digit;
			}
			while (idx > toff)
				tgt[--idx] = 0;
		}

		internal static void StoreComp2S(long val, byte[] tgt, int toff, int tlen, CobolType comp)
		{
			// The sign goes at toff+tlen, so the target needs tlen+1 bytes.
			int idx = toff + tlen;
			if (val >= 0)
			{
				StoreComp2U((ulong)val, tgt, toff, tlen);
				if (comp == CobolType.ACUCOBOL)
				{
					tgt[idx] = C2SGN_SOLBENOR_POS;
				}
				else
				{
					tgt[idx] = C2SGN_POS;
				}
			}
			else
			{
				StoreComp2U((ulong)-val, tgt, toff, tlen);
				tgt[idx] = C2SGN_NEG;
			}
		}
	}
}
