/*
 * Static helpers that turn raw trace bytes and packed integers into display text. The big-endian
 * readers build 2-, 4- and 8-byte values, and each larger one is composed from GetX2COMPX;
 * SetX2COMPX writes the 2-byte form back. GetCOMPXString converts an unsigned or two's-complement
 * value of up to 16 bytes into decimal digits by repeatedly subtracting multi-word values from
 * TENPOWERS. The date and time helpers pull bit fields out of packed ints using the mask and shift
 * pairs declared here. The static constructor fills the tables and time fields once.
 */
using System;
using System.Diagnostics;
using System.Text;

using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SettingsAttribute(0, 4, 0)]
    [CharsetAttribute("ASCII")]
    [SourceVersion("@(#) $Id$")]
    public class Util : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Initial capacity of the StringBuilder that GetCOMPXString fills.
        /// </summary>
        private const int MAX_ASCSIZ = 39;

        /// <summary>
        /// Largest input, in bytes, that GetCOMPXString converts; longer input gives
        /// "&lt;Unknown&gt;". The same limit matches its 16-byte work buffer and the 8 words in
        /// each TENPOWERS row.
        /// </summary>
        private const int MAX_BINSIZ = 16;

        private static readonly char[] NUMCHAR;

        /// <summary>
        /// Indexed by input byte length, this gives the highest TENPOWERS row that GetCOMPXString
        /// tries. Index 0 yields 0, so an empty input skips the digit loop entirely.
        /// </summary>
        private static readonly int[] POWERTAB;

        /// <summary>
        /// Row k is the multi-word value subtracted for decimal position k. Column 0 is the lowest
        /// 16-bit word, which lines up with words[0] in GetCOMPXString, where the borrow runs from
        /// column 0 upward.
        /// </summary>
        private static readonly short[,] TENPOWERS;

        private static readonly byte[] HEX_DIGIT;

        /// <summary>
        /// Date fields are isolated by their mask and shifted down: day from bit 0, month from bit
        /// 5, year from bit 9.
        /// </summary>
        private const uint TRACER_EVENT_DATE_YEAR_MASK = 33553920u;

        private const uint TRACER_EVENT_DATE_MONTH_MASK = 480u;

        private const uint TRACER_EVENT_DATE_DAY_MASK = 31u;

        private const int TRACER_EVENT_DATE_YEAR_SHIFT = 9;

        private const int TRACER_EVENT_DATE_MONTH_SHIFT = 5;

        private const int TRACER_EVENT_DATE_DAY_SHIFT = 0;

        /// <summary>
        /// Unlike the date constants, the time masks and shifts are mutable statics set in the
        /// static constructor. The fields start at milliseconds from bit 0, seconds from bit 10,
        /// minutes from bit 16 and hours from bit 22.
        /// </summary>
        private static uint TRACER_EVENT_TIME_MSECS_MASK;

        private static uint TRACER_EVENT_TIME_SECS_MASK;

        private static uint TRACER_EVENT_TIME_MINS_MASK;

        private static uint TRACER_EVENT_TIME_HOURS_MASK;

        private static int TRACER_EVENT_TIME_MSECS_SHIFT;

        private static int TRACER_EVENT_TIME_SECS_SHIFT;

        private static int TRACER_EVENT_TIME_MINS_SHIFT;

        private static int TRACER_EVENT_TIME_HOURS_SHIFT;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }
            set
            {
                _MF_control = value;
            }
        }

        /// <summary>
        /// Arrays of different length never match. Otherwise the bytes are compared in order and
        /// the loop stops at the first difference, so two empty arrays match.
        /// </summary>
        public static bool ByteArraysMatch(byte[] p_array1, byte[] p_array2)
        {
            bool match;
            if (p_array1.Length == p_array2.Length) {
                match = true;
                int index = 0;
                while (true) {
                    if (index == p_array1.Length) {
                        break;
                    }
                    if (p_array1[index] != p_array2[index]) {
                        match = false;
                        break;
                    } else {
                        index++;
                    }
                }
            } else {
                match = false;
            }
            return match;
        }

        /// <summary>
        /// Unsigned form: a set top bit in the first byte counts as magnitude, not sign.
        /// </summary>
        public static string GetCOMPXString(byte[] p_compx)
        {
            return GetCOMPXString(p_compx, false);
        }

        /// <summary>
        /// Input is big-endian. Trace for {0x2A}: one word holds 42, and the loop starts at
        /// POWERTAB[1]. Position 2 borrows at once and, being a leading zero, writes nothing.
        /// Position 1 subtracts successfully four times, borrows on the fifth try and writes '4'.
        /// The 2 left in words[0] becomes the last digit, giving "42". An empty array gives "0".
        /// </summary>
        public static string GetCOMPXString(byte[] p_compx, bool p_signed)
        {
            short[] words = null;
            byte[] bytes = null;
            short[] trialWords = null;
            int power;
            bool digitFound;
            StringBuilder stringBuilder;
            int i;
            int byteIndex;
            bool leadingZeros;
            int digit;
            int borrow;
            short difference;
            int wordCount;
            string str;
            if (p_compx.Length > MAX_BINSIZ) {
                str = "<Unknown>";
            } else {
                words = new short[8];
                bytes = new byte[16];
                trialWords = new short[8];
                stringBuilder = new StringBuilder(MAX_ASCSIZ);
                leadingZeros = true;
                Buffer.BlockCopy(p_compx, 0, bytes, 0, p_compx.Length);
                // A signed value with its top bit set is negated in place as two's complement:
                // each byte is inverted and 1 is added from the last byte, carrying leftward. The
                // digits below then describe the magnitude, and a '-' is written first. Example:
                // {0xFF} becomes {0x01} and prints "-1".
                if (p_signed && (bytes[0] & 128) != 0) {
                    int carry = 1;
                    int sum = 0;
                    i = p_compx.Length - 1;
                    while (true) {
                        if (i < 0) {
                            break;
                        }
                        sum = (~bytes[i] & 255) + carry;
                        bytes[i] = (byte)sum;
                        if ((sum & 256) != 0) {
                            carry = 1;
                        } else {
                            carry = 0;
                        }
                        i += -1;
                    }
                    stringBuilder.Append('-');
                }
                // wordCount counts the 16-bit words needed, for example 3 bytes give 2 words.
                wordCount = p_compx.Length + 1;
                wordCount >>= 1;
                i = wordCount - 1;
                byteIndex = 0;
                // With an odd length, the first byte alone forms the top word so the remaining
                // bytes pair up evenly. Words are filled from the top down, leaving words[0] as
                // the lowest 16 bits.
                if ((p_compx.Length & 1) != 0) {
                    words[i] = (short)(bytes[byteIndex] & 255);
                    i--;
                    byteIndex++;
                }
                while (true) {
                    if (i < 0) {
                        break;
                    }
                    words[i] = (short)GetX2COMPX(bytes, byteIndex);
                    i--;
                    byteIndex += 2;
                }
                // Positions run from POWERTAB[length] down to 1. Position 0 needs no subtraction,
                // because the remainder left in words[0] is below 10 once the positions above are
                // done.
                power = POWERTAB[p_compx.Length];
                while (true) {
                    if (power == 0) {
                        break;
                    }
                    i = 0;
                    while (true) {
                        if (i >= wordCount) {
                            break;
                        }
                        // Each attempt works on a copy, and words is updated only when the
                        // subtraction did not go below zero, so an overshoot never changes the
                        // running value.
                        trialWords[i] = words[i];
                        i++;
                    }
                    digitFound = false;
                    digit = 0;
                    while (true) {
                        if (digitFound) {
                            break;
                        }
                        borrow = 0;
                        i = 0;
                        while (true) {
                            if (i >= wordCount) {
                                break;
                            }
                            difference = (short)(trialWords[i] - TENPOWERS[power, i] - borrow);
                            // The subtraction wrapped, and so needs a borrow, exactly when the
                            // unsigned 16-bit result is larger than the unsigned operand.
                            if ((65535 & difference) > (65535 & trialWords[i])) {
                                borrow = 1;
                            } else {
                                borrow = 0;
                            }
                            trialWords[i] = difference;
                            i++;
                        }
                        // A borrow out of the top word means the power was subtracted once too
                        // often, so digit holds the digit for this position.
                        if (borrow != 0) {
                            // Zeros before the first non-zero digit are dropped; once any digit
                            // has been written, later zeros are kept.
                            if (digit != 0 || !leadingZeros) {
                                stringBuilder.Append(NUMCHAR[digit]);
                                leadingZeros = false;
                            }
                            digitFound = true;
                        } else {
                            digit++;
                            i = 0;
                            while (true) {
                                if (i >= wordCount) {
                                    break;
                                }
                                words[i] = trialWords[i];
                                i++;
                            }
                        }
                    }
                    power += -1;
                }
                // Masking to 16 unsigned bits turns the remainder into an index for the final
                // digit.
                stringBuilder.Append(NUMCHAR[65535 & words[0]]);
                str = stringBuilder.ToString();
            }
            return str;
        }

        /// <summary>
        /// For example, month 3 is stored as 3 &lt;&lt; 5 = 96 within its field. The result is
        /// formatted with the current culture's short date pattern. Field values DateTime rejects,
        /// such as a day or month of 0, make its constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public static string GetDateString(int p_date)
        {
            int day = (p_date & (int)TRACER_EVENT_DATE_DAY_MASK) >> TRACER_EVENT_DATE_DAY_SHIFT;
            DateTime dateTime;
            int month = (p_date & (int)TRACER_EVENT_DATE_MONTH_MASK) >> TRACER_EVENT_DATE_MONTH_SHIFT;
            int year = (p_date & (int)TRACER_EVENT_DATE_YEAR_MASK) >> TRACER_EVENT_DATE_YEAR_SHIFT;
            dateTime = new System.DateTime(year, month, day);
            return dateTime.ToString("d");
        }

        /// <summary>
        /// Each byte becomes two characters, high nibble first, looked up in HEX_DIGIT. Undelimited
        /// output starts with "0x". Delimited output has no prefix and writes '-' when a countdown
        /// from 8 reaches 0, the first one just before the ninth byte.
        /// </summary>
        public static string GetHexString(byte[] p_buf, bool p_delimit)
        {
            byte value;
            int bytesToDelimiter;
            StringBuilder stringBuilder;
            int length = p_buf.Length;
            // Three characters per byte cover two digits plus a possible delimiter.
            stringBuilder = new StringBuilder((length << 1) + length);
            if (p_delimit) {
                bytesToDelimiter = 8;
            } else {
                bytesToDelimiter = 0;
                stringBuilder.Append('0');
                stringBuilder.Append('x');
            }
            int index = 0;
            while (true) {
                if (index >= length) {
                    break;
                }
                if (p_delimit) {
                    if (bytesToDelimiter == 0) {
                        stringBuilder.Append('-');
                        bytesToDelimiter = 8;
                    } else {
                        bytesToDelimiter--;
                    }
                }
                value = p_buf[index];
                stringBuilder.Append((char)HEX_DIGIT[value >> 4 & 15]);
                stringBuilder.Append((char)HEX_DIGIT[value & 15]);
                index++;
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Splits on ';' and strips surrounding double quotes, so "a";b gives [a, b]. Unquoted
        /// tokens, including the empty one between ";;", are kept unchanged. Null input gives an
        /// empty array rather than null.
        /// </summary>
        public static string[] GetLocations(string p_list)
        {
            string[] items = null;

            if (p_list != null) {
                string item = null;
                System.Collections.Generic.IList<string> keptItems = null;
                StringBuilder stringBuilder = null;
                int start = 0;
                stringBuilder = new StringBuilder();
                keptItems = new System.Collections.Generic.List<string>();

                items = p_list.Split(';');

                for (int i = 0; i < items.Length; i++) {
                    item = items[i];

                    // remove any leading "-quotes and trailing "-quotes
                    stringBuilder.Length = 0;
                    stringBuilder.Append(item);
                    if (stringBuilder.Length > 0) {
                        start = 0;
                        if (stringBuilder[0] == '"') {
                            start++;

                            // a token that does not end in a "-quote, or holds nothing between the quotes, is skipped
                            if (stringBuilder[stringBuilder.Length - 1] != '"' || (stringBuilder.Length - 1) == start) {
                                continue;
                            }
                            // Starting at index 1 with length Length - 2 drops exactly the opening
                            // and closing quote.
                            item = stringBuilder.ToString().Substring(start , stringBuilder.Length - 2);
                        }
                    }

                    keptItems.Add(item);
                }

                items = System.Linq.Enumerable.ToArray(keptItems);
            } else {
                items = new string[0];
            }

            return items;
        }

        /// <summary>
        /// On failure the out value is -1, so callers must check the returned flag: the text "-1"
        /// also yields -1 but returns true.
        /// </summary>
        public static bool GetNumeric(string p_string, out int p_numericItem)
        {
            bool parsed = int.TryParse(p_string, out p_numericItem);
            if (!parsed) {
                p_numericItem = -1;
            }
            return parsed;
        }

        /// <summary>
        /// Decodes p_len bytes starting at p_i with Encoding.Default, whose code page depends on
        /// platform and runtime, so the same bytes can render differently elsewhere.
        /// </summary>
        public static string GetString(byte[] p_array, int p_i, int p_len)
        {
            return Encoding.Default.GetString(p_array, p_i, p_len);
        }

        /// <summary>
        /// Each field is cut from its bits and placed on DateTime's minimum date only so that the
        /// time can be formatted as HH:mm:ss.fff. A field out of range, such as milliseconds above
        /// 999 from the 10-bit field, makes the constructor throw.
        /// </summary>
        public static string GetTimeString(int p_time)
        {
            DateTime dateTime;

            int hours = (p_time & (int)TRACER_EVENT_TIME_HOURS_MASK) >> TRACER_EVENT_TIME_HOURS_SHIFT;
            int minutes = (p_time & (int)TRACER_EVENT_TIME_MINS_MASK) >> TRACER_EVENT_TIME_MINS_SHIFT;
            int milliseconds;
            int seconds = (p_time & (int)TRACER_EVENT_TIME_SECS_MASK) >> TRACER_EVENT_TIME_SECS_SHIFT;
            milliseconds = (p_time & (int)TRACER_EVENT_TIME_MSECS_MASK) >> TRACER_EVENT_TIME_MSECS_SHIFT;
            dateTime = new DateTime(1, 1, 1, hours, minutes, seconds, milliseconds);
            return dateTime.ToString("HH:mm:ss.fff");
        }

        /// <summary>
        /// Reads the bytes at p_i and p_i + 1 as an unsigned big-endian value from 0 to 65535; for
        /// example, {0x01, 0x02} gives 258. The bytes are first copied into an 8-byte block between
        /// ProgramEnter and ProgramExit. The finally block calls ProgramExit even when the copy
        /// throws.
        /// </summary>
        public static int GetX2COMPX(byte[] p_array, int p_i)
        {
            int value;
            byte[] block;
            QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try {
                runUnitThread = QuabeVex.COBOL.Program.Control.ProgramEnter(typeof(Util).TypeHandle);
                block = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(runUnitThread, 8);
                QuabeVex.COBOL.Program.Helper.MoveByteArrayToAlpha(block, 0, 2, QuabeVex.COBOL.Program.Helper.SubArray(p_array, p_i + 1 - 1, 2));
                byte[] blockPtr = block;
                value = (blockPtr[0] << 8) + blockPtr[1];
            } finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
            }
            return value;
        }

        /// <summary>
        /// Reads a 4-byte big-endian value at p_i.
        /// </summary>
        public static int GetX4COMPX(byte[] p_array, int p_i)
        {
            // The high half can be up to 65535, so shifting it left 16 bits makes the int negative
            // whenever the first byte is 0x80 or more.
            return (GetX2COMPX(p_array, p_i) << 16) | GetX2COMPX(p_array, p_i + 2);
        }

        /// <summary>
        /// Reads an 8-byte big-endian value at p_i.
        /// </summary>
        public static long GetX8COMPX(byte[] p_array, int p_i)
        {
            // Casting the low half to uint zero-extends a negative GetX4COMPX result, so its sign
            // bits cannot overwrite the high 32 bits.
            return ((long)GetX4COMPX(p_array, p_i) << 32) | (uint)GetX4COMPX(p_array, p_i + 4);
        }

        /// <summary>
        /// Writes the low 16 bits of p_value big-endian, high byte at p_i, and drops any higher
        /// bits. For example, 0x12345 stores 0x23 then 0x45.
        /// </summary>
        public static void SetX2COMPX(byte[] p_array, int p_i, int p_value)
        {
            p_array[p_i + 1] = (byte)(p_value & 255);
            p_array[p_i] = (byte)((p_value & 65280) >> 8);
        }

        public Util()
        {
        }

        /// <summary>
        /// Fills the lookup tables, the time masks and shifts, and TEXT_FIELD_CORRUPTION. Because
        /// this is the static constructor, they are set before the first access to Util.
        /// </summary>
        static Util()
        {
            QuabeVex.COBOL.Program.Control.Init(typeof(Util).TypeHandle);
            NUMCHAR = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            POWERTAB = new int[] { 0, 2, 4, 7, 9, 12, 14, 16, 19, 21, 24, 26, 28, 31, 33, 36, 38 };
            HEX_DIGIT = new byte[] { 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 65, 66, 67, 68, 69, 70 };
            TRACER_EVENT_TIME_MSECS_MASK = 1023u;
            TRACER_EVENT_TIME_SECS_MASK = 64512u;
            TRACER_EVENT_TIME_MINS_MASK = 4128768u;
            TRACER_EVENT_TIME_HOURS_MASK = 130023424u;
            TRACER_EVENT_TIME_MSECS_SHIFT = 0;
            TRACER_EVENT_TIME_SECS_SHIFT = 10;
            TRACER_EVENT_TIME_MINS_SHIFT = 16;
            TRACER_EVENT_TIME_HOURS_SHIFT = 22;
            TEXT_FIELD_CORRUPTION = "(CTF Viewer - additional field values could not be read)";
            TENPOWERS = new short[,] {
                { 1, 0, 0, 0, 0, 0, 0, 0 },
                { 10, 0, 0, 0, 0, 0, 0, 0 },
                { 100, 0, 0, 0, 0, 0, 0, 0 },
                { 1000, 0, 0, 0, 0, 0, 0, 0 },
                { 10000, 0, 0, 0, 0, 0, 0, 0 },
                { -31072, 1, 0, 0, 0, 0, 0, 0 },
                { 16960, 15, 0, 0, 0, 0, 0, 0 },
                { -27008, 152, 0, 0, 0, 0, 0, 0 },
                { -7936, 1525, 0, 0, 0, 0, 0, 0 },
                { -13824, 15258, 0, 0, 0, 0, 0, 0 },
                { -7168, 21515, 2, 0, 0, 0, 0, 0 },
                { -6144, 18550, 23, 0, 0, 0, 0, 0 },
                { 4096, -11099, 232, 0, 0, 0, 0, 0 },
                { -24576, 20082, 2328, 0, 0, 0, 0, 0 },
                { 16384, 4218, 23283, 0, 0, 0, 0, 0 },
                { -32768, -23354, -29314, 3, 0, 0, 0, 0 },
                { 0, 28609, -30990, 35, 0, 0, 0, 0 },
                { 0, 23946, 17784, 355, 0, 0, 0, 0 },
                { 0, -22684, -18765, 3552, 0, 0, 0, 0 },
                { 0, -30232, 8964, -30009, 0, 0, 0, 0 },
                { 0, 25360, 24109, 27591, 5, 0, 0, 0 },
                { 0, -8544, -21051, 13769, 54, 0, 0, 0 },
                { 0, -19904, -13894, 6624, 542, 0, 0, 0 },
                { 0, -2432, -7862, 711, 5421, 0, 0, 0 },
                { 0, -24320, -13075, 7118, -11326, 0, 0, 0 },
                { 0, 18944, 328, 5652, 17813, 8, 0, 0 },
                { 0, -7168, 3282, -9016, -18478, 82, 0, 0 },
                { 0, -6144, -32708, -24624, 11836, 827, 0, 0 },
                { 0, 4096, 609, 15909, -12706, 8271, 0, 0 },
                { 0, -24576, 6090, 28018, 4014, 17182, 1, 0 },
                { 0, 16384, -4630, 18036, -25392, -24788, 12, 0 },
                { 0, -32768, 19238, -16239, 8226, 14270, 126, 0 },
                { 0, 0, -4223, -31316, 16731, 11629, 1262, 0 },
                { 0, 0, 23306, 14529, -29293, -14780, 12621, 0 },
                { 0, 0, -29084, 14221, -30784, -16723, -4855, 1 },
                { 0, 0, -28696, 11143, 19842, 29383, 16993, 19 },
                { 0, 0, -24816, -19637, 1813, 31689, -26674, 192 },
                { 0, 0, 13984, 244, 18137, -10790, -4592, 1925 },
                { 0, 0, 8768, 2442, -15238, 23174, 19624, 19259 }
            };
        }

        /// <summary>
        /// Message text assigned in the static constructor. As a public static that is not
        /// readonly, any code can replace it.
        /// </summary>
        public static string TEXT_FIELD_CORRUPTION;
    }
}
