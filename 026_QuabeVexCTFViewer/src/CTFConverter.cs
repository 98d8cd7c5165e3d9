/*
 * Converts CTF binary data into .NET values and display text: comp X big-endian integers of 1 to 8
 * bytes, packed date and time integers, run-length encoded byte arrays, and hex or bit strings.
 * CTFBinaryReader feeds fixed-size byte arrays into ToShort, ToInt and ToLong, which reduce to
 * CompXToInt. Several methods reverse the array they are given in place on little-endian machines,
 * so the caller's array is left reordered.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeVex.CTF.Viewer {
    
    /// <summary>
    /// This class is used for Converting comp X encoded data into regular .NET structures.
    /// </summary>
    public static class CTFConverter{
        /// <summary>
        /// Expands a CTF encoded – Run-Length Encoded array
        /// </summary>
        /// <param name="encodedBytes"></param>
        /// <returns></returns>
        public static Byte[] ExpandCTFRunLength(Byte[] encodedBytes) {

            // Each control byte gives a count in its low 7 bits. With the high bit set, the next
            // byte is repeated count times; otherwise the next count bytes are copied as they are.
            // Example: 83 41 02 10 20 expands to 41 41 41 10 20. Input that ends inside a run
            // throws IndexOutOfRangeException.
            List<Byte> expandedBytes = new List<Byte>();

            for (int i = 0; i < encodedBytes.Length; i++) {

                int runLength = encodedBytes[i] & 0x7F;

                if ((encodedBytes[i] & 0x80) == 0x80) {
                    Byte val = encodedBytes[++i];
                    for (int j = 0; j < runLength; j++) {
                        expandedBytes.Add(val);
                    }
                } else {
                    // j starts at the first literal byte, because i has already been moved onto
                    // it.
                    for (int j = ++i; j < i + runLength; j++) {
                        expandedBytes.Add(encodedBytes[j]);
                    }

                    // Leaves i on the last literal byte so the loop's i++ lands on the next
                    // control byte; with a count of 0 only the control byte is consumed.
                    i += (runLength - 1);
                }
            }

            return expandedBytes.ToArray();
        }

        /// <summary>
        /// Date layout: year in bits 9 to 24, month in bits 5 to 8, day in bits 0 to 4. Example:
        /// low bits 0x67 = 3*32 + 7 give month 3 and day 7, printed as 03 and 07; the year is not
        /// padded.
        /// </summary>
        public static String GetCTFDate(int date) {
            string year = DecodeCTFYear(date).ToString();
            string month = (DecodeCTFMonth(date) > 9) ? DecodeCTFMonth(date).ToString() : "0" + DecodeCTFMonth(date).ToString();
            string day = (DecodeCTFDay(date) > 9) ? DecodeCTFDay(date).ToString() : "0" + DecodeCTFDay(date).ToString();

            return year + "/" + month + "/" + day;
        }

        /// <summary>
        /// Time layout: hours in bits 22 to 26, minutes 16 to 21, seconds 10 to 15, milliseconds 0
        /// to 9. Example: (1&lt;&lt;22)|(2&lt;&lt;16)|(3&lt;&lt;10)|45 gives 01:02:03.045; a
        /// milliseconds field above 999 prints four digits.
        /// </summary>
        public static String GetCTFTime(int time) {
            string hours = (DecodeCTFHours(time) > 9) ? DecodeCTFHours(time).ToString() : "0" + DecodeCTFHours(time).ToString();
            string mins = (DecodeCTFMinutes(time) > 9) ? DecodeCTFMinutes(time).ToString() : "0" + DecodeCTFMinutes(time).ToString();
            string secs = (DecodeCTFSeconds(time) > 9) ? DecodeCTFSeconds(time).ToString() : "0" + DecodeCTFSeconds(time).ToString();

            return hours + ":" + mins + ":" + secs + "." + String.Format("{0,3:000}", DecodeCTFMilliseconds(time));
        }
        
        internal const int TRACER_EVENT_DATE_YEAR_MASK = 0xFFFF << 9; // 16bits
        internal const int TRACER_EVENT_DATE_MONTH_MASK = 0xF << 5; // 4bits (2^4 == 16)
        internal const int TRACER_EVENT_DATE_DAY_MASK = 0x1F; // 5 bits (2^5 == 32)
        internal const int TRACER_EVENT_DATE_YEAR_SHIFT = 5 + 4; // Shift by 9
        internal const int TRACER_EVENT_DATE_MONTH_SHIFT = 5; // Shift by 5
        internal const int TRACER_EVENT_DATE_DAY_SHIFT = 0; 
        internal const int TRACER_EVENT_TIME_MSECS_MASK = 0x3FF; // 10bits (2^10 == 1024)
        internal const int TRACER_EVENT_TIME_SECS_MASK = 0x3F << 10; // 6bits (2^6 == 64)
        internal const int TRACER_EVENT_TIME_MINS_MASK = 0x3F << 16; // 6bits
        internal const int TRACER_EVENT_TIME_HOURS_MASK = 0x1F << 22; // 5bits (2^5 == 32)
        internal const int TRACER_EVENT_TIME_MSECS_SHIFT = 0;
        internal const int TRACER_EVENT_TIME_SECS_SHIFT = 10; 
        internal const int TRACER_EVENT_TIME_MINS_SHIFT = 16; 
        internal const int TRACER_EVENT_TIME_HOURS_SHIFT = 22;

        public static int DecodeCTFDay(int date) {
            return date & TRACER_EVENT_DATE_DAY_MASK;
        }

        public static int DecodeCTFMonth(int date) {
            return (date & TRACER_EVENT_DATE_MONTH_MASK) >> TRACER_EVENT_DATE_MONTH_SHIFT;
        }

        public static int DecodeCTFYear(int date) {
            return ((date & TRACER_EVENT_DATE_YEAR_MASK) >> TRACER_EVENT_DATE_YEAR_SHIFT);
        }

        public static int DecodeCTFHours(int time) {
            return (time & TRACER_EVENT_TIME_HOURS_MASK) >> TRACER_EVENT_TIME_HOURS_SHIFT;
        }

        public static int DecodeCTFMinutes(int time) {
            return (time & TRACER_EVENT_TIME_MINS_MASK) >> TRACER_EVENT_TIME_MINS_SHIFT;
        }

        public static int DecodeCTFSeconds(int time) {
            return (time & TRACER_EVENT_TIME_SECS_MASK) >> TRACER_EVENT_TIME_SECS_SHIFT;
        }

        public static int DecodeCTFMilliseconds(int time) {
            return time & TRACER_EVENT_TIME_MSECS_MASK;
        }

        internal static byte[] HEX_DIGIT = new byte[] {
            (byte)'0', (byte)'1', (byte)'2', (byte)'3', (byte)'4', (byte)'5', (byte)'6', (byte)'7',
            (byte)'8', (byte)'9', (byte)'A', (byte)'B', (byte)'C', (byte)'D', (byte)'E', (byte)'F'
        };
  
        /// <summary>
        /// Convert an array of bytes to a hexadecimal string compatible with CTF representation
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="delimit">If true then the byte stream is delimited by a '-' between groups of bytes, if false 
        /// then '0x' is appended to the start of the string instead.</param>
        /// <returns></returns>
        public static string BytesToHexString(byte[] buf, bool delimit) {
            
            int bytesLength = buf.Length;
            // A capacity of three characters per byte covers two hex digits plus a possible dash.
            StringBuilder retVal = new StringBuilder((bytesLength << 1) + bytesLength);
            // Counts down bytes until the next dash: the first dash comes before byte index 8 and,
            // after the reset to 8, every 9 bytes after that (before index 17, 26 and so on).
            int count = 8;

            if (!delimit) {
                count = 0;
                retVal.Append('0');
                retVal.Append('x');
            }

            for (int j = 0; j < bytesLength; j++) {

                if (delimit) {

                    if (count == 0) {
                        retVal.Append('-');
                        count = 8;
                    }
                    else {
                        count--;
                    }
                }

                byte v = buf[j];
                // High nibble first, using uppercase digits: 0xAB gives AB.
                retVal.Append((char)(HEX_DIGIT[(v >> 4) & 0x0F]));
                retVal.Append((char)(HEX_DIGIT[v & 0x0F]));
            }
            return retVal.ToString();
        }

        /// <summary>
        /// A more compact view of the binary represenatation of the hex value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string HexStringToBitString(string value) {
            string binaryRetVal = "";
            try {
                // Any parse failure, such as non-hex text or overflow, lands in the catch below
                // and the input is returned unchanged.
                UInt64 val = Convert.ToUInt64(value, 16);

                if (val == 0) {
                    return "0";
                }

                // On a little-endian machine the last element is the most significant byte, so
                // walking down prints big-endian order. Leading zero bytes are skipped and later
                // zero bytes kept: "1F0" gives 00000001 11110000.
                byte[] bytes = BitConverter.GetBytes(val);
                for (int i = (bytes.Length - 1); i >= 0; i--) {

                    byte current = bytes[i];
                    if (current != 0 || !String.IsNullOrEmpty(binaryRetVal)) {

                        string byteVal = (((current & 0x80) != 0) ? "1" : "0") +
                                                (((current & 0x40) != 0) ? "1" : "0") +
                                                (((current & 0x20) != 0) ? "1" : "0") +
                                                (((current & 0x10) != 0) ? "1" : "0") +
                                                (((current & 0x08) != 0) ? "1" : "0") +
                                                (((current & 0x04) != 0) ? "1" : "0") +
                                                (((current & 0x02) != 0) ? "1" : "0") +
                                                (((current & 0x01) != 0) ? "1" : "0");

                        // Don't add a space to the start of the return value
                        if (binaryRetVal.Length == 0) {
                            binaryRetVal = byteVal;
                        } else {
                            binaryRetVal += " " + byteVal;
                        }
                    }
                } 
                return binaryRetVal;
            }
            catch {
                return value;
            }
        }

        public static string BinaryArrayToBinaryString(byte[] bytes) {
            if (BitConverter.IsLittleEndian) {
                // Reverses the caller's array in place, so on a little-endian machine the last
                // byte prints first; every byte, including the last, is followed by a space.
                Array.Reverse(bytes);
            }

            StringBuilder result = new StringBuilder();

            foreach (byte value in bytes) {
                result.Append(
                    (((value & 0x80) != 0) ? "1" : "0") +
                    (((value & 0x40) != 0) ? "1" : "0") +
                    (((value & 0x20) != 0) ? "1" : "0") +
                    (((value & 0x10) != 0) ? "1" : "0") +
                    (((value & 0x08) != 0) ? "1" : "0") +
                    (((value & 0x04) != 0) ? "1" : "0") +
                    (((value & 0x02) != 0) ? "1" : "0") +
                    (((value & 0x01) != 0) ? "1" : "0") + " "
                );
            }
            return result.ToString();
        }

        public static byte[] ToCompX(Int16 toConvert) {

            // Produces big-endian bytes on a little-endian machine: 0x1234 becomes 12 34.
            byte[] retVal = BitConverter.GetBytes(toConvert);
            if (BitConverter.IsLittleEndian) {
                Array.Reverse(retVal);
            }
            return retVal;
        }

        public static byte[] ToCompX(Int32 toConvert) {
            
            byte[] retVal = BitConverter.GetBytes(toConvert);
            if (BitConverter.IsLittleEndian) {
                Array.Reverse(retVal);
            }
            return retVal;
        }

        public static byte[] ToCompX(Int64 toConvert) {
            
            byte[] retVal = BitConverter.GetBytes(toConvert);
            if (BitConverter.IsLittleEndian) {
                Array.Reverse(retVal);
            }
            return retVal;
        }

        public static Int16 ToShort(byte[] compX) {
            // The cast keeps only the low 16 bits of whatever length was decoded.
            return (Int16) CompXToInt(compX);
        }

        public static Int32 ToInt(byte[] compX) {
            return (Int32)CompXToInt(compX);
        }

        public static Int64 ToLong(byte[] compX) {
            return CompXToInt(compX);
        }

        public static UInt16 ToUShort(byte[] compX) {
            return (UInt16)CompXToUint(compX);
        }

        public static UInt32 ToUInt(byte[] compX) {
            return (UInt32)CompXToUint(compX);
        }

        public static UInt64 ToULong(byte[] compX) {
            return CompXToUint(compX);
        }

	/// <summary>
	/// Convert Comp X to a integer
	/// </summary>
	/// <param name="bytes">Array of Bytes</param>
	/// Array of bytes in Comp X to Convert
	/// <returns>Long Value of Comp X</returns>
	public static long CompXToInt(byte[] bytes) {
		if (BitConverter.IsLittleEndian) {
			// Reverses the caller's array in place, turning big-endian input into the
			// little-endian order BitConverter reads on this machine.
			Array.Reverse(bytes,0,bytes.Length);
		}
		if (bytes.Length == 1) {
			// A single byte is returned unsigned, 0 to 255, even in this signed decoder.
			return bytes[0];

		} else if (bytes.Length == 2) {
			return BitConverter.ToInt16(bytes,0);

		} else if (bytes.Length == 4) {

			return BitConverter.ToInt32(bytes,0);

		} else if (bytes.Length == 8) {
			return BitConverter.ToInt64(bytes,0);

		} else {

            // Lengths other than 1, 2, 4 and 8 are sign-extended by hand; the last element, the
            // most significant byte after the reversal above, holds the sign. An empty array
            // throws IndexOutOfRangeException here.
            int negative = ((bytes[bytes.Length-1] & 0x80) == 0x80)?(-1):(1);

            if (negative == 1) {
                // Zero-padding the high bytes keeps a non-negative value unchanged.
                Array.Resize(ref bytes, 8);
                return (long)BitConverter.ToUInt64(bytes, 0);
            }

			// Two's complement by hand: invert, pad, add 1, negate. Example: 3-byte FF FF FE
			// reverses to FE FF FF and inverts to 01 00 00, which is 1; plus 1 is 2, so the result
			// is -2.
			for (int i=0; i < bytes.Length;i++){
				bytes[i] = (byte)~bytes[i];
			}

			Array.Resize(ref bytes, 8);

            long positiveValue = (long)BitConverter.ToUInt64(bytes, 0) + 1;
            return positiveValue * negative;
			
		}
	}
	/// <summary>
	/// Convert Comp X to a Integer
	/// </summary>
	/// <param name="bytes">Array of bytes</param>
	/// Array of bytes containing Comp X
	/// <returns>Long value of Comp X</returns>
	public static ulong CompXToUint(byte[] bytes) {

		if(BitConverter.IsLittleEndian){
			Array.Reverse(bytes, 0, bytes.Length);
		}

		if(bytes.Length == 1){
			return bytes[0];

		} else if(bytes.Length == 2){
			return BitConverter.ToUInt16(bytes,0);

		} else if(bytes.Length == 4){
			return BitConverter.ToUInt32(bytes,0);

		} else {
			// Any other length is resized to 8 bytes and read unsigned; shorter ones are
			// zero-padded, so 01 02 03 gives 0x010203 = 66051.
			Array.Resize(ref bytes, 8);
			return BitConverter.ToUInt64(bytes,0);
		}

	}
    }
}
