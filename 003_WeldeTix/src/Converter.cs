using System;
using System.Text;
using System.Globalization;
using System.Runtime.InteropServices;

namespace WeldeTix
{
	/// <summary>
	/// Holds one host variable's layout (type code, precision, scale) and its bytes, converting in
	/// either direction. Set the type and length before converting, since byteCount and the digit
	/// loops depend on them.
	/// </summary>
	[ComVisibleAttribute(false)]
	/// <summary>
	/// This class is used to convert a number between a decimal and its packed
	///  or display byte form given sql type and size
	/// </summary>
	public class Converter {
		private const int SQL_TYP_DECIMAL = 484;
		private const int SQL_TYP_NDECIMAL = 485;
		private const int SQL_TYP_UDISP_UNSIGN = 510;
		private const int SQL_TYP_NUDISP_UNSIGN = 511;
		private const int SQL_TYP_UDISP_SIGN_LEAD_SEP = 512;
		private const int SQL_TYP_NUDISP_SIGN_LEAD_SEP = 513;
		private const int SQL_TYP_UDISP_SIGN_TRAIL_SEP = 514;
		private const int SQL_TYP_NUDISP_SIGN_TRAIL_SEP = 515;
		private const int SQL_TYP_UDISP_SIGN_LEAD_INC = 516;
		private const int SQL_TYP_NUDISP_SIGN_LEAD_INC = 517;
		private const int SQL_TYP_UDISP_SIGN_TRAIL_INC = 518;
		private const int SQL_TYP_NUDISP_SIGN_TRAIL_INC = 519;
		private const int DECIMAL_NEGG = 0x0d;
		private const int DECIMAL_POS = 0x0c;
		private const int DECIMAL_UNS = 0x0f;
		
		/// <summary>
		/// Fixed at 19 bytes, so a layout whose byteCount exceeds 19 overruns the array on
		/// conversion.
		/// </summary>
		private byte[] bytes = new byte[19];

		private int precision;
		private int scale;
		private int typ;
		private int byteCount;
		private decimal val;

		public static byte Precision(int sqllen)
		{
			// The low byte of sqllen holds the precision; e.g. sqllen 0x0207 gives precision 7.
			return (byte)(sqllen  & 0x000000ff);
		}

		public static byte Scale (int sqllen)
		{
			// The second byte holds the scale; e.g. sqllen 0x0207 gives scale 2.
			return(byte)((sqllen >> 8)  & 0x000000ff);
		}
		public void SetSQLTypeAndLength(short sqltype, int sqllen)
		{
			precision = sqllen & 0x00000ff;
			scale     = (sqllen >> 8) & 0x000000ff;
			typ = (int)sqltype;
			// A type code not listed leaves byteCount and typ unmatched, and both conversions then
			// do nothing.
			switch (typ) {
			case SQL_TYP_DECIMAL:
			case SQL_TYP_NDECIMAL:
				// Packed decimal stores two digits per byte plus a sign nibble; precision 7 gives
				// (7+2)>>1 = 4 bytes, and precision 6 also gives 4, with one pad digit in front.
				byteCount = (Converter.Precision(sqllen) + 2) >> 1;
				break;
			case SQL_TYP_UDISP_UNSIGN:
			case SQL_TYP_NUDISP_UNSIGN:
				byteCount = precision;
				break;
			case SQL_TYP_UDISP_SIGN_LEAD_SEP:
			case SQL_TYP_NUDISP_SIGN_LEAD_SEP:
				// A separate sign takes one extra byte; an embedded sign does not.
				byteCount = precision + 1;
				break;
			case SQL_TYP_UDISP_SIGN_TRAIL_SEP:
			case SQL_TYP_NUDISP_SIGN_TRAIL_SEP:
				byteCount = precision + 1;
				break;
			case SQL_TYP_UDISP_SIGN_LEAD_INC:
			case SQL_TYP_NUDISP_SIGN_LEAD_INC:
				byteCount = precision;
				break;
			case SQL_TYP_UDISP_SIGN_TRAIL_INC:
			case SQL_TYP_NUDISP_SIGN_TRAIL_INC:
				byteCount = precision;
				break;
			}
			return;
		}

		public int GetByteCount()
		{
			return byteCount;
		}

		public byte GetByte(int i)
		{
			return bytes[i];
		}

		public void SetByte(int i, short val)
		{
			bytes[i] = (byte)val;
		}

		public decimal ConvertToDecimal()
		{
			switch (typ) {
			case SQL_TYP_DECIMAL:
			case SQL_TYP_NDECIMAL:
				convertBCDToDecimal();
				break;
			case SQL_TYP_UDISP_UNSIGN:
			case SQL_TYP_NUDISP_UNSIGN:
				convertDisplayToDecimal(false, false);
				break;
			case SQL_TYP_UDISP_SIGN_LEAD_SEP:
			case SQL_TYP_NUDISP_SIGN_LEAD_SEP:
				convertDisplayToDecimal(true, true);
				break;
			case SQL_TYP_UDISP_SIGN_TRAIL_SEP:
			case SQL_TYP_NUDISP_SIGN_TRAIL_SEP:
				convertDisplayToDecimal(true, false);
				break;
			case SQL_TYP_UDISP_SIGN_LEAD_INC:
			case SQL_TYP_NUDISP_SIGN_LEAD_INC:
				convertDisplayToDecimal(false, true);
				break;
			case SQL_TYP_UDISP_SIGN_TRAIL_INC:
			case SQL_TYP_NUDISP_SIGN_TRAIL_INC:
				convertDisplayToDecimal(false, false);
				break;
			}
			return val;
		}

		public void ConvertFromDecimal(decimal dec)
		{
			val = dec;
			switch (typ) {
			case SQL_TYP_DECIMAL:
			case SQL_TYP_NDECIMAL:
				convertDecimalToBCD();
				break;
			case SQL_TYP_UDISP_UNSIGN:
			case SQL_TYP_NUDISP_UNSIGN:
				 convertDecimalToDisplay(false, false);
				break;
			case SQL_TYP_UDISP_SIGN_LEAD_SEP:
			case SQL_TYP_NUDISP_SIGN_LEAD_SEP:
				convertDecimalToDisplay(true, true);
				break;
			case SQL_TYP_UDISP_SIGN_TRAIL_SEP:
			case SQL_TYP_NUDISP_SIGN_TRAIL_SEP:
				convertDecimalToDisplay(true, false);
				break;
			case SQL_TYP_UDISP_SIGN_LEAD_INC:
			case SQL_TYP_NUDISP_SIGN_LEAD_INC:
				convertDecimalToDisplay(false, true);
				break;
			case SQL_TYP_UDISP_SIGN_TRAIL_INC:
			case SQL_TYP_NUDISP_SIGN_TRAIL_INC:
				convertDecimalToDisplay(false, false);
				break;
			}
		}
		private void convertBCDToDecimal()
		{
			StringBuilder acc = new StringBuilder();
			// decpt counts digits before the point; precision 7, scale 2 puts the separator after
			// the fifth digit.
			int decpt = precision - scale;
			int max = precision;
			int cnt = 0;
			// The separator follows the current culture, and the string is parsed with the current
			// culture below, so both must agree.
			string currentSeperator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

			// adjust the decimal point in case the total number of digit it's
			//  even: a zero is padded to have a multiple of 2
			if ((precision & 0x01) == 0) {
				decpt++;
				max++;
			}
			// Only a trailing nibble equal to 0x0d marks a negative value; any other nibble reads
			// as positive.
			if (((bytes[byteCount -1] & DECIMAL_UNS) == DECIMAL_NEGG)) {
				acc.Append('-');
			}

			for (int i = 0; i < byteCount; i++) {
				char c;
				// high digit
				c = (char)(((bytes[i] >> 4) & DECIMAL_UNS) + '0');
				acc.Append(c);
				cnt++;
				// Stopping at max skips the sign nibble, which is always the last nibble.
				if (cnt >= max) break;
				if (cnt == decpt) acc.Append(currentSeperator);
				// Low digit
				c = (char)((bytes[i] & DECIMAL_UNS) + '0');
				acc.Append(c);
				cnt++;
				if (cnt >= max) break;
				if (cnt == decpt) acc.Append(currentSeperator);
			}
			// Remove the added decimal '.' into the string if scale is 0
			if (acc[acc.Length -1] == '.') {
				if (scale > 0) {
					acc.Append('0');
				} else {
					acc.Remove(acc.Length -1, 1);
				}
			}
			// A nibble above 9 yields a non-digit character, and decimal.Parse then throws a
			// FormatException rather than an OpenESQLException.
			val = decimal.Parse(acc.ToString());
		}

		// Put a digit (v) in the bcd array at position (i)
		// only the lower 4 bits of the byte are used.
		private void decPut(int i, char v)
		{
			// Digit position i maps to byte i/2; even positions take the high nibble and odd
			// positions the low nibble.
			int p = i >> 1;
			byte old;
			byte b;

			old = bytes[p];
			b = (byte)(v - '0');
			if ((i & 1) == 0) {
				old = (byte)((old & DECIMAL_UNS)  | ((b << 4) & (0x0ff)));
			} else {
				old = (byte)((old & 0xf0) | (b & DECIMAL_UNS));
			}
			bytes[p] = old;
		}


		// isNeg = true if the number if negative
		private void convertDecimalToBCD()
		{
			string tmp;
			int i;
			int bcdCount = 0;
			bool isNeg = false;
			int decpt;
			int integerLength;

			// Invariant formatting with exactly scale fraction digits fixes '.' as the point; e.g.
			// -12.5 at scale 2 gives "-12.50".
			tmp = val.ToString("F" + scale.ToString(),
				 NumberFormatInfo.InvariantInfo);
			// See if the number is negative
			i = 0;
			if (tmp[i] == '+') {
				i++;
			} else if (tmp[i] == '-') {
				isNeg = true;
				i++;
			}
			int signLength = i;
			decpt = tmp.IndexOf('.');
			if (decpt > 0) {
				integerLength = decpt - i;
			} else {
				// With no point the length still includes any sign character.
				integerLength = tmp.Length;
			}

			// the result is always padded to fit an even number
			// of digits: '0' is inserted if the number of correct digits in
			// the BCD pic isn't even
			if ((precision & 0x01) == 0) {
				// An even precision leaves one spare nibble at the front, which is filled with
				// zero.
				decPut(bcdCount++, '0');
			}

			// Put the sign digit at the end of the number (if negative)
			// and in the beginning of the number otherwise (just as pad so
			// that the following loop doesn't need to test for positive or negative
			// when it's time to stuff '0' in front of the number.
			if ((isNeg) && (scale == 0)) {
				// need to pad one more digit
				// to respect the invariant that at least
				// one more bcd position must be filled at the end
				// for the sign
				decPut(bcdCount++, '0');
			}

			// An integer part longer than precision minus scale overflows with SQL state 22003,
			// except for one leading digit in the cases handled below.
			if ((integerLength) > precision - scale) {
				if (isNeg) {
					if ((integerLength) > (precision - scale + 1) || bcdCount == 0) {
						// remaining decimal digits won't fit
						throw new OpenESQLException(-1, "IDS_SQL_MSG_E413", "22003");
					}
					// just one leading digit left. We can stuff the sign digit in there
					bcdCount--;
				} else {
					if ((precision - scale) > 0) {
						// remaining decimal digit won't fit
						throw new OpenESQLException(-1, "IDS_SQL_MSG_E413", "22003");
					}
					// not even a single leading digit left. We can stuff the sign digit in there
					bcdCount--;
				}
			}
			// Now pad the front of the number if necessary
			for (i = 0; i < (precision - scale - (integerLength)); i++) {
				decPut(bcdCount++, '0');
			}
			try {
				for (i = 0; i < (integerLength); i++) {
					if ((isNeg) && (scale > 0)) {
						if ((i + signLength) <= integerLength) {
							decPut(bcdCount++, tmp[i + signLength]);
						}
					} else {
						if ((i + signLength) < integerLength) {
							decPut(bcdCount++, tmp[i + signLength]);
						}
					}
				}
			} catch (Exception) {
			}

			for (i = 0; i < scale; i++) {
				decPut(bcdCount++, tmp[i + decpt + 1]);
			}
			if (isNeg) {
				// The sign nibble always goes in the final position, after all scale digits.
				decPut(bcdCount, (char)DECIMAL_NEGG);
			} else {
				decPut(bcdCount, (char)DECIMAL_POS);
			}
		}
		// Convert the display format to a decimal number
		// seperateSign indicates if the +/- sign is seperate (not embedded)
		// leadingSign indidicates if the +/- sign is leading in case it is seperate
		private void convertDisplayToDecimal(bool seperateSign, bool leadingSign)
		{
			int intlValnSize = (seperateSign ? precision + 1 : precision);
			StringBuilder tmp = new StringBuilder();
			int decPos = 0;


			// always start with a sign placeholder so a separate or embedded sign can replace it
			tmp.Append('+');
			for (int i = 0; i < intlValnSize; i++) {
				byte v = bytes[i];
				// Inserts the point once the integer digits are read; skipped when scale is 0.
				if (decPos == (precision - scale) && scale > 0) {
					tmp.Append('.');
					decPos++;
				}
				if (v == '+' || v == '-') {
					tmp[0] = (char)v;
				} else  {
					// A byte above '9' in embedded form is read as a negative digit shifted by 64
					// ('p'..'y' map to '0'..'9').
					if (v > '9' && ! seperateSign) {
						v = (byte)(v - 64);
						tmp[0] = '-';
					}
					if (v >= '0' && v <= '9') {
						tmp.Append((char)v);
						decPos++;
					}
				}
			}
			try {
				// parse it
				val = decimal.Parse(tmp.ToString(), NumberFormatInfo.InvariantInfo);
			} catch {
				// Any problems via exception
				throw new OpenESQLException(-1, // SQLCode
										    "IDS_SQL_MSG_HVAR_NOT_DEC", // message
										    "22005"        // SQLState
											);
			}
		}

		private void convertDecimalToDisplay(bool seperateSign, bool leadingSign)
		{
			string tmp;
			string signText;
			decimal tmpVal;
			bool done = false;

			if (val < decimal.Zero) {
				tmpVal = -val;
				signText = "-";
				done = true;
			} else {
				tmpVal = val;
				signText = "+";
			}
			if (scale > 0) {
				// The format forces exactly precision minus scale integer digits, with one
				// fraction digit more than scale. The extra digit is dropped later when the last
				// character is cut off.
				tmp = tmpVal.ToString(new string('0', precision - scale) + "." + new string('0', scale + 1), NumberFormatInfo.InvariantInfo);
			} else {
				tmp = tmpVal.ToString(new string('0', precision) + "." + new string('0', scale + 1), NumberFormatInfo.InvariantInfo);
			}
			// Position the decimal point (if any)
			int decPoint = tmp.IndexOf('.');
			int integerLength = (decPoint >= 0 ? decPoint : tmp.Length);
			int fracLength = (decPoint >= 0 ? tmp.Length - (decPoint + 1) : 0);
			int picIntegerLength = precision - scale;

			// If the value has less decimal digits than the target,
			// fill with '0's
			if (fracLength < scale) {
				tmp = tmp + new string('0', scale - fracLength);
			}

			// make the integer part of the tmp number
			// of the desired length by either truncating, or field overflow,
			// or prepending with necessary leading '0's
			if (picIntegerLength == 0 && decPoint > 0) {
				tmp = tmp.Substring(decPoint + 1);
			} else if (integerLength > picIntegerLength) {
				// Cuts extra leading digits to fit. The error is raised only after the bytes are
				// written, so the bytes hold the cut value when the caller catches it.
				tmp = tmp.Substring(integerLength - picIntegerLength);
			} else if (integerLength < picIntegerLength) {
				tmp = new string('0', picIntegerLength - integerLength) + tmp;
			}

			if (tmp[0] == '+'|| tmp[0] == '-') {
				// if the sign exists remove '+' or '-'
				tmp = tmp.Substring(1);
			}
			if (seperateSign) {
				// put the sign in front or at the end seperately
				if (leadingSign) {
					tmp = signText + tmp;
				} else {
					// Replacing the last character drops the extra fraction digit produced by the
					// format.
					tmp = tmp.Substring(0, tmp.Length - 1) + signText;
				}
			} else {
				// embed the sign in the number
				if (done && ! leadingSign) {
					// Adding '@' (64) to the last digit shifts it into the negative embedded
					// range.
					tmp = tmp.Substring(0, tmp.Length - 1) + (char)(tmp[tmp.Length - 1] + '@') ;
				}
			}

			int i = 0;
			byte sign = 0;
			byte oldValue = 0;
			foreach (char c in tmp) {
				switch (c) {
				case '+':
				case '-':
					break;
				default:
					if (c < '0' || c > '9') {
						// Skips the '.', so only digits and sign characters reach the bytes.
						continue;
					}
					break;
				}
				bytes[i++] = (byte)c;
			}
			if (done && ! seperateSign) {
				sign = 64;
				if (leadingSign) {
					i = 0;
				} else {
					i--;
				}
				oldValue = bytes[i];
				// Adds 64 to the first or last digit for a negative embedded sign. The trailing
				// case has already shifted that digit once, so it is shifted twice.
				bytes[i] = (Convert.ToByte(Convert.ToInt64(sign) + Convert.ToInt64(oldValue)));
			}
			if (integerLength > picIntegerLength) {
				// We've truncated off some digits that shouldn't be truncated off
				// they could be significant digits. So report an SQL Size Error
				throw new OpenESQLException(-1, // SQLCode
										    "IDS_SQL_MSG_E413", // SQL Message
										    "22003");        // SQLState
			}
		}
	}
}
