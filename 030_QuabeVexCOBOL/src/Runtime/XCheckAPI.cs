/*
 * Gathers several small legacy calls: packing eight flag bytes into one byte and back, answering
 * device-name and size queries by function number, filling fixed identification fields, and
 * classifying the first byte of a string. None of them keeps state; each works only on the
 * caller's references and ref bytes.
 */
namespace QuabeVex.COBOL.Runtime {
	using System;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	[CLSCompliant(false)]
	[Callable]
	public class XCheckAPI {

		private const string URN = "AXCGG/AA0/00000";
		private const byte FLAG0 = (0);
		private const byte FLAG1 = (1);
		private const byte FLAG2 = (2);
		private const byte FLAG3 = (3);

		[Callable]
		public static void CBL_XF4(
			ref byte b1,
			Reference b8
		) {
			byte result = 0;
			// Takes bit 0 of each of eight bytes, the first byte giving the most significant bit;
			// e.g. 1,0,0,0,0,0,0,1 gives 0x81.
			for (int i = 0; i < (1 << 3); i++) {
				result <<= 1;
				result |= (byte)(b8[i] & 1);
			}
			b1 = result;
		}

		[Callable]
		public static void CBL_XF5(
			Reference b1,
			Reference b8
		) {
			byte swap = b1[0];
			// Inverse of CBL_XF4: the top bit goes to the first byte, each output byte being 0 or
			// 1.
			for (int i = 0; i < (1 << 3); i++) {
				b8[i] = ((swap & 0x80) == 0) ? (byte)0 : (byte)1;
				swap <<= 1;
			}
		}

		[Callable]
		public static void CBL_XA0(
			ref byte func,
			Reference buff
		) {
			string unrecognized;
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			// Unknown numbers raise runtime error 107; 0 stores 1024 as a two-byte value, 7 resets
			// the function number to 0, and the rest store a device name.
			switch (func) {
			default:
				unrecognized = "x'A0' function "
				               + func.ToString()
				               + " not yet implemented";
				throw new COBOLRuntimeException(
					runUnit,
					107,
					new ArgumentException(unrecognized)
				);
			case 0:
				buff.Put2Comp5((ushort)1024);
				break;
			case 2:
				buff.PutString(":CI: ", runUnit);
				break;
			case 3:
				buff.PutString(":CO: ", runUnit);
				break;
			case 5:
				buff.PutString(" ", runUnit);
				break;
			case 7:
				func = 0;
				break;
			case 11:
				buff.PutString("LPT1: ", runUnit);
				break;
			case 12:
				buff.PutString("LPT2: ", runUnit);
				break;
			case 13:
				buff.PutString(":CE: ", runUnit);
				break;
			}
		}

		[Callable]
		public static void CBL_XC3(
			Reference cpt,
			Reference urn,
			Reference versn,
			Reference infoncg
		) {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			cpt.PutString(0, "(C) Copyright 1984-2024 QuabeVex or one of its affiliates.", 62, runUnit);
			versn[0] = 9;
			versn[1] = 0;
			urn.PutString(0, URN, 16, runUnit);
			infoncg[0] = 71;
		}

		/// <summary>
		/// Returns 0 for a control character, 2 for a letter (upper-cased in place, with flag set
		/// to 1 if it was lower case), 3 for a digit, otherwise 1.
		/// </summary>
		private static int oldstyleC7(Reference str, ref byte flag) {
			int offset = 0;
			byte strchr = str[offset];
			if (Char.IsControl((char)strchr))
				return 0;
			if (Char.IsLetter((char)strchr)) {
				if (Char.IsLower((char)strchr)) {
					flag = FLAG1;
					str[offset] -= 0x20;
				}
				return 2;	
			}
			if (Char.IsDigit((char)strchr))
				return 3;
			return 1;
		}

		[Callable]
		public static void CBL_XC7(
			ref byte flag,
			ref byte catgry,
			Reference str
		) {
			// Only category 0 on entry asks for classification; any other value is reset to 0
			// without reading the string.
			if (catgry == 0) {
				catgry = (byte)oldstyleC7(str, ref flag);
			} else {
				catgry = 0;
			}
		}
	}
}
