/*
 * Decimal arithmetic value for a COBOL runtime. An instance is either a signed run of decimal
 * digits with a decimal exponent, a binary double, or a size-error value, and most operations
 * check for the error and double forms before working on digits. Load methods decode field bytes
 * (display digits with their sign encodings, packed nibbles, binary integers, external float,
 * edited and NUMVAL text) into instances. The arithmetic, rounding and intrinsic-style methods
 * combine instances and truncate results to a digit limit, and Store and Get methods write them
 * back to fields or machine integers at a given alignment, the power of ten of the field's lowest
 * digit place. Doubles become digits through a 15-digit text conversion wherever exact decimal
 * handling is needed, and the nested IBMFloat class converts between IEEE doubles and IBM
 * hexadecimal float bytes.
 */
namespace QuabeVex.COBOL.Program
{
    using QuabeVex.COBOL.Runtime.Common;
    using System;
    using System.Text;

    /// <summary>
    /// Class BigDecimal
    /// </summary>
    [CLSCompliant(false)]
    public class BigDecimal : IComparable
    {
        #region fields

        /// <summary>
        /// Set when the value cannot be represented: division by zero, a NaN or infinite double, or
        /// an invalid power. Arithmetic passes the error instance through unchanged, and the Store
        /// methods built on StoreDisplay, StorePacked and StoreBinary return before writing any
        /// digits.
        /// </summary>
        private readonly bool sizeError;
        /// <summary>
        /// Sign of the digits, or of d in the double form. Zeros are built with this false, which
        /// Compare relies on when it orders by sign before magnitude.
        /// </summary>
        private readonly bool isNegative;
        /// <summary>
        /// When set, the value lives only in d and the digit fields are unused. Arithmetic that
        /// meets this form on either side falls back to double math, while stores, Round and Rem
        /// first turn it into decimal digits through ConvertFromFloat.
        /// </summary>
        private readonly bool isBinFloat;
        private readonly double d; //Used for floating point and error values
        /// <summary>
        /// Decimal exponent: the value is 0.dig[0]dig[1]...dig[count-1] times 10^exp, so exp counts
        /// the digits left of the point. For 12.5 the digits are 1,2,5 and exp is 2; for 0.05 the
        /// digit is 5 and exp is -1. The lowest digit has place value 10^(exp - count).
        /// </summary>
        private readonly int exp;
        /// <summary>
        /// Number of significant digits in use. count is 0 exactly when the decimal value is zero,
        /// and non-zero values keep both dig[0] and dig[count-1] non-zero, which CmpAbs depends on.
        /// </summary>
        private readonly int count;
        /// <summary>
        /// Base of the four-digit limbs used by DivideRemainder.
        /// </summary>
        private const int divradix = 10000;
        /// <summary>
        /// Significant-digit cap applied in mode_t.sigmax, the mode of the public Add, Subtract and
        /// Multiply, and by the limb constructor.
        /// </summary>
        private const int DR_SIGMAX = 39;
        /// <summary>
        /// Digit cap for mode_t.alldigit, used by Log, AntiLog, Power and Factorial, and the buffer
        /// size of the 128-bit constructor, whose largest input has 39 digits.
        /// </summary>
        private const int NDIG = 41;

        /// <summary>
        /// Digits 0 to 9, most significant first. The array may be longer than count, and Negate,
        /// Abs, Round and the raw constructor hand it on without copying, so an array must not be
        /// written once an instance holds it.
        /// </summary>
        private byte[] dig;

        /// <summary>
        /// Powers of ten used to pad a partial last divisor limb out to four digits.
        /// </summary>
        private static readonly UInt64[] ull_tenp = new UInt64[] { 1, 10, 100, 1000 };

        /// <summary>
        /// Constant 1: the single digit 1 with exp 1.
        /// </summary>
        private static readonly BigDecimal one = new BigDecimal(false, 1, new byte[] { 1 }, 1);
        private static readonly BigDecimal two = new BigDecimal(false, 1, new byte[] { 2 }, 1);
        /// <summary>
        /// Digits 6,6,6 with exp 0 give 0.666; Log doubles its mantissa until it reaches this
        /// threshold.
        /// </summary>
        private static readonly BigDecimal twothirds = new BigDecimal(false, 3, new byte[] { 6, 6, 6 }, 0);
        /// <summary>
        /// Filled by the static constructor together with LogTen, e and pi.
        /// </summary>
        private static readonly BigDecimal LogHalf;
        private static readonly BigDecimal LogTen;
        /// <summary>
        /// Public constants built from the digit arrays below. AntiLog takes its base from
        /// Intrinsic.E(), not from this field.
        /// </summary>
        public static readonly BigDecimal e;
        public static readonly BigDecimal pi;

        /// <summary>
        /// Digit arrays, most significant first; the static constructor uses each one whole as the
        /// digits of one constant.
        /// </summary>
        private static readonly byte[] logtendec =
        {
            2, 3, 0, 2, 5, 8, 5, 0, 9, 2, 9, 9, 4, 0, 4, 5, 6, 8, 4, 0, 1, 7, 9, 9, 1, 4, 5, 4, 6, 8, 4, 3, 6, 4, 2, 0, 7, 6, 0, 1, 1
        };

        private static readonly byte[] loghalfdec =
        {
            6, 9, 3, 1, 4, 7, 1, 8, 0, 5, 5, 9, 9, 4, 5, 3, 0, 9, 4, 1, 7, 2, 3, 2, 1, 2, 1, 4, 5, 8, 1, 7, 6, 5, 6, 8, 0, 7, 5, 5
        };

        private static readonly byte[] edec =
        {
            2, 7, 1, 8, 2, 8, 1, 8, 2, 8, 4, 5, 9, 0, 4, 5, 2, 3, 5, 3, 6, 0, 2, 8, 7, 4, 7, 1, 3, 5, 2, 6, 6, 2, 4, 9, 7, 7, 5, 7, 2, 5
        };

        private static readonly byte[] pidec =
        {
            3, 1, 4, 1, 5, 9, 2, 6, 5, 3, 5, 8, 9, 7, 9, 3, 2, 3, 8, 4, 6, 2, 6, 4, 3, 3, 8, 3, 2, 7, 9, 5, 0, 2, 8, 8, 4, 1, 9, 7
        };

        private const int STRES_SE = 0;
        private const int STRES_NZ = 1;
        private const int STRES_ZR = 2;

        /// <summary>
        /// Selects the byte order of the Comp5 methods. It is true on big-endian hosts, so those
        /// fields are read and written most significant byte first like the CompX ones, and false
        /// on little-endian hosts.
        /// </summary>
        private static readonly bool isCobolOrder = !BitConverter.IsLittleEndian;

        /// <summary>
        /// Sign bytes written after the digits of the Comp2Solbenor formats; LoadComp2SolbenorS
        /// treats only C2SGN_NEG as negative.
        /// </summary>
        internal const int C2SGN_SOLBENOR_POS = 11;
        internal const int C2SGN_POS = 12;
        internal const int C2SGN_NEG = 13;

        #endregion fields

        #region structors

        /// <summary>
        /// Runs after every static field initializer, so the digit arrays declared below the
        /// constants are already filled here.
        /// </summary>
        static BigDecimal()
        {
            // exp 1 places one digit of logtendec before the point.
            LogTen = new BigDecimal(false, logtendec.Length, logtendec, 1);
            // Negative, with every digit after the point (exp 0). Log adds it once for each
            // doubling of the mantissa.
            LogHalf = new BigDecimal(true, loghalfdec.Length, loghalfdec, 0);
            e = new BigDecimal(false, edec.Length, edec, 1);
            pi = new BigDecimal(false, pidec.Length, pidec, 1);
        }

        /// <summary>
        /// With true this is the error value; with false every field keeps its default, which is
        /// zero.
        /// </summary>
        private BigDecimal(bool sizerror)
        {
            this.sizeError = sizerror;
        }

        /// <summary>
        /// Wraps a double. Zero becomes the decimal zero, NaN and the infinities become the error
        /// value, and anything else is kept as binary float in d.
        /// </summary>
        private BigDecimal(double dval)
        {
            if (dval == 0) return;      // code depends on count==0 <=> val==0
            if (Double.IsNaN(dval) || Double.IsNegativeInfinity(dval) || Double.IsPositiveInfinity(dval))
            {
                this.sizeError = true;
            }
            else
            {
                this.isBinFloat = true;
                this.d = dval;
                this.isNegative = (dval < 0);
            }
        }

        /// <summary>
        /// Decimal zero: count 0, no digit array and exp 0.
        /// </summary>
        private BigDecimal()
        {
        }

        private BigDecimal(Int32 sval) : this(sval, 0)
        {
        }

        /// <summary>
        /// Negating Int32.MinValue overflows back to itself, but the unchecked cast to UInt32 still
        /// gives 2147483648, which is the right magnitude.
        /// </summary>
        private BigDecimal(Int32 sval, sbyte alignment) :
            this((sval < 0), unchecked((UInt32)((sval < 0) ? -sval : sval)), alignment)
        {
        }

        private BigDecimal(bool isNeg, UInt32 val) : this(isNeg, val, 0)
        {
        }

        /// <summary>
        /// Stores val times 10^alignment. Trailing zeros are divided off first and counted into
        /// alignment, and the remaining digits are written from the back of a 10-byte buffer
        /// (enough for any UInt32), then moved to the front. For val 1200 and alignment 0, two zero
        /// digits raise alignment to 2 and the division yielding 2 raises it to 3. The digits are
        /// 1,2 and exp is 3 - 1 + 2 = 4, that is 0.12 × 10^4.
        /// </summary>
        private BigDecimal(bool isNeg, UInt32 val, sbyte alignment)
        {
            if (val == 0) return;       // code depends on count==0 <=> val==0
            UInt32 digit;
            this.isNegative = isNeg;
            // The division that yields the first non-zero digit also raises alignment; the - 1 in
            // the exp formula cancels it.
            do
            {
                /* Factor out trailing zeroes */
                UInt32 newval = val / 10;
                digit = unchecked(val % 10);
                val = newval;
                alignment++;
            }
            while (digit == 0);

            this.dig = new byte[10];
            this.dig[9] = (byte)digit;
            this.count = 1;
            while (val != 0)
            {
                this.count++;
                UInt32 newval = val / 10;
                digit = unchecked(val % 10);
                this.dig[10 - this.count] = (byte)digit;
                val = newval;
            }
            // Digits were filled backwards from index 9; this shifts them to start at index 0.
            Buffer.BlockCopy(this.dig, 10 - this.count, this.dig, 0, this.count);
            this.exp = (sbyte)(alignment - 1 + this.count);
        }

        private BigDecimal(Int64 sval) : this(sval, 0)
        {
        }

        /// <summary>
        /// Int64.MinValue works as in the Int32 overload and gives the magnitude 2^63.
        /// </summary>
        private BigDecimal(Int64 sval, sbyte alignment) :
            this((sval < 0), unchecked((UInt64)((sval < 0) ? -sval : sval)), alignment)
        {
        }

        private BigDecimal(bool isNeg, UInt64 val) : this(isNeg, val, 0)
        {
        }

        /// <summary>
        /// Same method as the UInt32 constructor, with a 20-byte buffer that holds any UInt64.
        /// </summary>
        private BigDecimal(bool isNeg, UInt64 val, sbyte alignment)
        {
            if (val == 0) return;       // code depends on count==0 <=> val==0
            UInt64 digit;
            this.isNegative = isNeg;
            do
            {
                /* Factor out trailing zeroes */
                UInt64 newval = val / 10;
                digit = unchecked(val % 10);
                val = newval;
                alignment++;
            }
            while (digit == 0);

            this.dig = new byte[20];
            this.dig[19] = (byte)digit;
            this.count = 1;
            while (val != 0)
            {
                this.count++;
                UInt64 newval = val / 10;
                digit = unchecked(val % 10);
                this.dig[20 - this.count] = (byte)digit;
                val = newval;
            }
            Buffer.BlockCopy(this.dig, 20 - this.count, this.dig, 0, this.count);
            this.exp = alignment - 1 + this.count;
        }

        /// <summary>
        /// Stores the 128-bit magnitude hival:loval times 10^alignment. It serves decimal
        /// conversion, 128-bit loads and binary fields longer than 8 bytes. The number is divided
        /// by 10 repeatedly as four 32-bit words: trailing zero digits go into alignment first,
        /// then the remaining digits are collected from the back of an NDIG buffer.
        /// </summary>
        private BigDecimal(bool isNeg, UInt64 hival, UInt64 loval, sbyte alignment)
        {
            if ((hival == 0) && (loval == 0)) return;       // code depends on count==0 <=> val==0
            this.isNegative = isNeg;
            // Words are 32 bits so that each step's remainder (below 10) shifted left 32, plus the
            // next word, fits in 64 bits.
            UInt64[] val = { hival >> 32, hival & 0xffffffff, loval >> 32, loval & 0xffffffff };
            int p = 0;
            UInt64 remainder;
            // Skips high words that have become zero, then does one long division by 10 over the
            // rest. It stops at the first non-zero remainder, which is the lowest significant
            // digit.
            for (; ; )
            {
                while (val[p] == 0) p++;
                remainder = 0;
                for (int i = p; i < val.Length; i++)
                {
                    UInt64 longlongval = val[i] + (remainder << 32);
                    UInt64 quotient = longlongval / 10;
                    remainder = longlongval % 10;
                    val[i] = quotient;
                }
                alignment++;
                if (remainder != 0) break;
            }
            this.dig = new byte[NDIG];
            this.dig[40] = (byte)remainder;
            this.count = 1;
            // Each pass yields the next higher digit until every word is zero.
            while (p < val.Length)
            {
                while ((p < val.Length) && (val[p] == 0)) p++;
                if (p == val.Length) break;
                this.count++;
                remainder = 0;
                for (int i = p; i < val.Length; i++)
                {
                    UInt64 longlongval = val[i] + (remainder << 32);
                    UInt64 quotient = longlongval / 10;
                    remainder = longlongval % 10;
                    val[i] = quotient;
                }
                this.dig[NDIG - this.count] = (byte)remainder;
            }
            Buffer.BlockCopy(this.dig, NDIG - this.count, this.dig, 0, this.count);
            this.exp = alignment - 1 + this.count;
        }

        /// <summary>
        /// Builds a value from base-10000 limbs arr[start..start+length), most significant first,
        /// where exp is the decimal exponent of the point in front of the first limb's four digit
        /// places. Leading zero limbs are skipped, each lowering exp by 4, and trailing zero limbs
        /// are dropped. For limbs 12, 3400 with exp 4, count starts at 2 and exp becomes 4 - 4 + 2
        /// = 2; the digits 1,2,3,4,0,0 are cut to 1,2,3,4, giving 12.34. All-zero limbs leave the
        /// zero value.
        /// </summary>
        private BigDecimal(Int32[] arr, int start, int length, Int32 exp, bool isNegative)
        {
            int offset = start;
            int length1 = start + length;
            while ((offset < length1) && (arr[offset] == 0))
            {
                offset++;
                exp -= 4;
            }
            if (offset == length1) return;
            this.isNegative = isNegative;
            while (arr[length1 - 1] == 0) length1--;

            // Four digit slots for each remaining limb.
            this.dig = new byte[(length1 - offset) * 4];
            // Number of digits in the first limb, 1 to 4, so the first limb contributes no leading
            // zeros.
            if (arr[offset] < 100)
                if (arr[offset] < 10)
                count = 1;
                else
                    count = 2;
            else
                if (arr[offset] < 1000)
                    count = 3;
                else
                    count = 4;
            // Removes the (4 - count) leading zero places of the first limb from exp.
            this.exp = exp - 4 + this.count;
            Int32 num = arr[offset];
            for (Int32 index = this.count - 1; index != 0; --index)
            {
                Int32 res;
                num = MathMF.DivRem(num, 10, out res);
                this.dig[index] = unchecked((byte)res);
            }
            this.dig[0] = unchecked((byte)num);
            offset++;
            while (offset < length1)
            {
                num = arr[offset];
                // Every later limb contributes exactly four digits, zeros included.
                for (Int32 inner1 = 3; inner1 != 0; --inner1)
                {
                    Int32 res;
                    num = MathMF.DivRem(num, 10, out res);
                    this.dig[count + inner1] = unchecked((byte)res);
                }
                this.dig[count] = unchecked((byte)num);
                this.count += 4;
                offset++;
            }
            // Caps the result at DR_SIGMAX digits without rounding, then trims zeros so the last
            // digit is non-zero.
            this.count = Math.Min(count, DR_SIGMAX);
            while (this.dig[this.count - 1] == 0)
                this.count--;
        }

        /// <summary>
        /// Takes the digit array as given, without copying or normalizing. Callers pass digits with
        /// no leading or trailing zeros, and count 0 only for zero, to keep the invariants.
        /// </summary>
        private BigDecimal(bool isNegative, int count, byte[] dig, int exp)
        {
            this.isNegative = isNegative;
            this.count = count;
            this.dig = dig;
            this.exp = exp;
        }

        #endregion structors

        #region conversions

        /// <summary>
        /// Decimal zero is count 0; double zero is d == 0.
        /// </summary>
        private bool IsZero => (!this.isBinFloat) ? (this.count == 0) : (this.d == 0);
        #region helpers
        public static bool TestZero(BigDecimal bd)
        {
            return bd.IsZero;
        }
        /// <summary>
        /// Returns -1, 0 or 1.
        /// </summary>
        public static int GetSign(BigDecimal bd)
        {
            return bd.IsZero ? 0 : bd.isNegative ? -1 : 1;
        }
        /// <summary>
        /// True for the error value, or when the integer part needs more than tdig + alignment
        /// digits. For example, tdig 5 and alignment -2 allow 3 integer digits, so 1234 (exp 4) is
        /// a size error. A double is compared against 10^(tdig + alignment).
        /// </summary>
        public static bool CheckSizeError(BigDecimal bd, int tdig, int alignment)
        {
            if (bd.sizeError) return true;
            else
                /* Use >, not >=, to account for rounding */
                return (!bd.isBinFloat) ? (bd.exp > tdig + alignment) : (Math.Abs(bd.d) > Math.Pow(10, tdig + alignment));
        }
        public static bool CheckSizeError(BigDecimal bd)
        {
            return bd.sizeError;
        }

        /// <summary>
        /// Rounds half away from zero to the place 10^alignment. It adds 5 at the next lower place
        /// with the value's sign, then drops every digit below alignment. Rounding 1.25 to
        /// alignment -1 adds 0.05, giving 1.30, and keeps the digits 1,3, which is 1.3.
        /// </summary>
        public static BigDecimal Round(BigDecimal bd, int alignment)
        {
            if (bd.sizeError) return bd;
            if (bd.isBinFloat) bd = ConvertFromFloat(bd.d);
            // The lowest digit already sits at or above the target place, so there is nothing to
            // round.
            if ((bd.count == 0) || (bd.exp - bd.count >= alignment)) return bd;
            BigDecimal rounder = new BigDecimal(bd.isNegative ? -5 : 5, (sbyte)(alignment - 1));
            BigDecimal result = Add(bd, rounder);
            // The sum still has no digit at or above 10^alignment, so the result is zero. For
            // example, 0.004 rounded to alignment -2 becomes 0.009 with exp -2.
            if (result.exp <= alignment) return new BigDecimal();
            // Keeps exp - alignment leading digits, then trims zeros that the carry may have left
            // at the end.
            Int32 offset = result.exp - alignment;
            while (result.dig[offset - 1] == 0) offset--;
            return new BigDecimal(result.isNegative, offset, result.dig, result.exp);
        }
        /// <summary>
        /// Flips the sign. Zero stays unsigned and the error value passes through; the decimal form
        /// shares bd's digit array.
        /// </summary>
        public static BigDecimal Negate(BigDecimal bd)
        {
            if (bd.sizeError || bd.IsZero) return bd;
            if (bd.isBinFloat) return new BigDecimal(-bd.d);
            return new BigDecimal(!bd.isNegative, bd.count, bd.dig, bd.exp);
        }
        #endregion helpers
        /// <summary>
        /// Converts to double through GetDouble.
        /// </summary>
        private double Double => GetDouble(this);

        /// <summary>
        /// Goes through double, so precision is limited to what a double holds. The conversion can
        /// throw IBMOverflowException or IBMUnderflowException.
        /// </summary>
        public byte[] toIBMFloat(int size)
        {
            IBMFloat f = new IBMFloat(this.Double);
            return f.toIBM(size);
        }
        /// <summary>
        /// Formats the double with 15 significant digits in the invariant culture and parses the
        /// text. So 0.1 becomes exactly 0.1, and a value printed as 1.5E+20 becomes digits 1,5 with
        /// exponent 20.
        /// </summary>
        private static BigDecimal ConvertFromFloat(double d)
        {
            return Parse(d.ToString("G15", System.Globalization.NumberFormatInfo.InvariantInfo));
        }

        /// <summary>
        /// Reads an IBM hexadecimal float of src.Length bytes (4 or 8) and keeps it as a binary
        /// double.
        /// </summary>
        public static BigDecimal ConvertFromIBMFloat(Byte[] src)
        {
            IBMFloat f = new IBMFloat(src);
            return new BigDecimal(f.toDouble());
        }

        /// <summary>
        /// Runs the console round-trip checks of IBMFloat.
        /// </summary>
        public static void testIBMFloat()
        {
            IBMFloat.runTests();
        }
        /// <summary>
        /// Computes arg1! exactly. Products up to 20! fit in an Int64, so that part uses machine
        /// arithmetic, and each further factor is applied with Product in alldigit mode. Arguments
        /// below 2, negatives included, give 1.
        /// </summary>
        public static BigDecimal Factorial(Int32 arg1)
        {
            Int64 d = 1;
            for (Int32 i = 2, six = Math.Min(arg1, 20); i <= six; d *= i, ++i)
            {
            }
            BigDecimal x = new BigDecimal(d);
            // arg1 is at most 20, so the Int64 product is already the answer.
            if (arg1 == Math.Min(arg1, 20))
                return x;
            for (Int32 j = 21; j <= arg1; ++j)
                x = Product(x, j);
            return x;
        }

        /// <summary>
        /// Sorts the caller's array in place. For an even length the two middle values are summed
        /// as Int64 so they cannot overflow. An odd sum is halved exactly as sum × 5 at alignment
        /// -1: 3 and 4 give 35 × 10^-1 = 3.5.
        /// </summary>
        public static BigDecimal Median(Int32[] arg1)
        {
            System.Array.Sort(arg1);
            if ((arg1.Length & 1) != 0)
                return new BigDecimal(arg1[arg1.Length / 2]);
            Int64 sum = (Int64)arg1[arg1.Length / 2 - 1] + arg1[arg1.Length / 2];
            return (sum & 1) != 0 ? new BigDecimal(sum * 5, -1) : new BigDecimal(sum / 2);
        }

        public static BigDecimal Median(Int64[] arg1)
        {
            System.Array.Sort(arg1);
            if ((arg1.Length & 1) != 0)
                return new BigDecimal(arg1[arg1.Length / 2]);
            // The Int64 sum could overflow, so the middle pair is added and halved in decimal.
            return Divide(Add(new BigDecimal(arg1[arg1.Length / 2 - 1]), new BigDecimal(arg1[arg1.Length / 2])), 2U);
        }

        /// <summary>
        /// Array.Sort orders the values through CompareTo, which calls Compare.
        /// </summary>
        public static BigDecimal Median(BigDecimal[] arg1)
        {
            Array.Sort(arg1);
            int len = arg1.Length;
            return ((len & 1) != 0) ? arg1[len / 2] : Divide(Add(arg1[len / 2 - 1], arg1[len / 2]), 2U);
        }
        /// <summary>
        /// Greatest integer not above the value (floor). A negative value with a fraction first has
        /// 1 subtracted and is then truncated, so -2.5 becomes -3.5, keeps the digit 3 and gives
        /// -3.
        /// </summary>
        public static BigDecimal Integer(BigDecimal bd)
        {
            if (bd.sizeError || bd.IsZero) return bd;
            if (bd.isBinFloat) return new BigDecimal(Math.Floor(bd.d));

            // No digits below the units place, so the value is already an integer.
            if (bd.exp - bd.count >= 0) return bd;
            // Magnitude below 1: the floor is -1 for negatives and 0 otherwise.
            if (bd.exp <= 0) return new BigDecimal((bd.isNegative ? -1 : 0));
            BigDecimal temp = bd.isNegative ? Add(bd, new BigDecimal(-1)) : bd;

            // Keeps the digits left of the point and trims trailing zeros among them.
            int offset = temp.exp;
            while (temp.dig[offset - 1] == 0) offset--;
            return new BigDecimal(temp.isNegative, offset, temp.dig, temp.exp);
        }

        /// <summary>
        /// Truncates toward zero by dropping every digit below the units place; the sign is kept.
        /// </summary>
        public static BigDecimal IntegerPart(BigDecimal bd)
        {
            if (bd.sizeError || bd.IsZero) return bd;
            if (bd.isBinFloat) return new BigDecimal(Math.Truncate(bd.d));

            if (bd.exp - bd.count >= 0) return bd;
            // A magnitude below 1 truncates to zero.
            if (bd.exp <= 0) return new BigDecimal();

            Int32 offset = bd.exp;
            while (bd.dig[offset - 1] == 0) offset--;
            return new BigDecimal(bd.isNegative, offset, bd.dig, bd.exp);
        }

        /// <summary>
        /// Returns the digits below the units place with the original sign. For 12.05 (digits
        /// 1,2,0,5, exp 2) the scan skips the 0 at index 2 and offset becomes -1. One digit (5) is
        /// copied, and the result is 5 at exp -1, that is 0.05.
        /// </summary>
        public static BigDecimal Fraction(BigDecimal bd)
        {
            if (bd.sizeError || bd.IsZero) return bd;
            if (bd.isBinFloat)
                return new BigDecimal(bd.d - Math.Truncate(bd.d));
            // No integer digits, so the whole value is the fraction.
            if (bd.exp <= 0) return bd;
            // Integer value, so the fraction is zero.
            if (bd.exp - bd.count >= 0) return new BigDecimal();
            // offset counts downward over fraction digits that are zero right after the point. It
            // becomes the new exp because those zeros move into the exponent.
            Int32 offset = 0;
            while (bd.dig[bd.exp - offset] == 0) offset--;
            Int32 countdec = bd.count - (bd.exp - offset);
            byte[] newarr = new byte[countdec];
            Buffer.BlockCopy(bd.dig, bd.exp - offset, newarr, 0, countdec);

            return new BigDecimal(bd.isNegative, bd.count - (bd.exp - offset), newarr, offset);
        }
        /// <summary>
        /// Same as the BigDecimal overload and keeps the sign: -2.75 gives -0.75.
        /// </summary>
        public static float Fraction(float f)
        {
            return (Single)(f - Math.Truncate(f));
        }

        public static double Fraction(double d)
        {
            return d - Math.Truncate(d);
        }

        /// <summary>
        /// Clears the sign while sharing the digit array. Non-negative values, zero and the error
        /// value are returned as they are.
        /// </summary>
        public static BigDecimal Abs(BigDecimal bd)
        {
            if (!bd.isNegative) return bd;
            if (bd.isBinFloat) return new BigDecimal(Math.Abs(bd.d));
            return new BigDecimal(false, bd.count, bd.dig, bd.exp);
        }

        /// <summary>
        /// Check that bytes form a valid NUMVAL argument, returning 0 if valid and otherwise a
        /// position counted from the start of the field. The wrappers pass a currency string (C),
        /// allow an exponent (F) or select EBCDIC digits (E). eds[edsoff] is the decimal-point
        /// byte.
        /// </summary>
        public static Int32 TestNumVal(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            return TestNumValC(src, soff, length, eds, edsoff, null, 0, 0, false, false);
        }

        public static Int32 TestNumValC(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff, byte[] currency, Int32 curroff, Int32 curr_length)
        {
            return TestNumValC(src, soff, length, eds, edsoff, currency, curroff, curr_length, false, false);
        }

        public static Int32 TestNumValF(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            return TestNumValC(src, soff, length, eds, edsoff, null, 0, 0, false, true);
        }

        public static Int32 TestNumValE(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            return TestNumValC(src, soff, length, eds, edsoff, null, 0, 0, true, false);
        }

        public static Int32 TestNumValCE(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff, byte[] currency, Int32 curroff, Int32 curr_length)
        {
            return TestNumValC(src, soff, length, eds, edsoff, currency, curroff, curr_length, true, false);
        }

        public static Int32 TestNumValFE(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            return TestNumValC(src, soff, length, eds, edsoff, null, 0, 0, true, true);
        }

        /// <summary>
        /// Validates with TestNumValC and parses only valid input. An invalid argument throws
        /// COBOLRuntimeException 181 carrying the failing position. The C, F and E variants follow
        /// the same pattern with the matching flags.
        /// </summary>
        public static BigDecimal NumValIBM(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            Int32 rc;
            if ((rc = TestNumValC(src, soff, length, eds, edsoff, null, 0, 0, false, false)) == 0)
            {
                return NumValC(src, soff, length, eds, edsoff, null, 0, 0, false, false);
            }
            else
                throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), 181, new ArgumentException("FUNCTION NUMVAL: Invalid argument at offset " + rc));
        }

        public static BigDecimal NumValCIBM(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff, byte[] currency, Int32 curroff, Int32 curr_length)
        {
            Int32 rc;
            if ((rc = TestNumValC(src, soff, length, eds, edsoff, currency, curroff, curr_length, false, false)) == 0)
            {
                return NumValC(src, soff, length, eds, edsoff, currency, curroff, curr_length, false, false);
            }
            else
                throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), 181, new ArgumentException("FUNCTION NUMVAL-C: Invalid argument at offset " + rc));
        }

        public static BigDecimal NumValFIBM(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            Int32 rc;
            if ((rc = TestNumValC(src, soff, length, eds, edsoff, null, 0, 0, false, true)) == 0)
            {
                return NumValC(src, soff, length, eds, edsoff, null, 0, 0, false, true);
            }
            else
                throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), 181, new ArgumentException("FUNCTION NUMVAL-F: Invalid argument at offset " + rc));
        }

        public static BigDecimal NumValEIBM(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            Int32 rc;
            if ((rc = TestNumValC(src, soff, length, eds, edsoff, null, 0, 0, true, false)) == 0)
            {
                return NumValC(src, soff, length, eds, edsoff, null, 0, 0, true, false);
            }
            else
                throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), 181, new ArgumentException("FUNCTION NUMVAL: Invalid argument at offset " + rc));
        }

        public static BigDecimal NumValCEIBM(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff, byte[] currency, Int32 curroff, Int32 curr_length)
        {
            Int32 rc;
            if ((rc = TestNumValC(src, soff, length, eds, edsoff, currency, curroff, curr_length, true, false)) == 0)
            {
                return NumValC(src, soff, length, eds, edsoff, currency, curroff, curr_length, true, false);
            }
            else
                throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), 181, new ArgumentException("FUNCTION NUMVAL-C: Invalid argument at offset " + rc));
        }

        public static BigDecimal NumValFEIBM(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            Int32 rc;
            if ((rc = TestNumValC(src, soff, length, eds, edsoff, null, 0, 0, true, true)) == 0)
            {
                return NumValC(src, soff, length, eds, edsoff, null, 0, 0, true, true);
            }
            else
                throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), 181, new ArgumentException("FUNCTION NUMVAL-F: Invalid argument at offset " + rc));
        }

        /// <summary>
        /// Validates without building a value, scanning byte by byte. It accepts spaces and, when
        /// given, a currency string anywhere. It also accepts one sign (+, -, CR or DB) for the
        /// number and one digit group with at most one decimal point. For NUMVAL-F it accepts an E
        /// followed by a signed group of at most 4 digits. The number may have at most 31 digits,
        /// or 16 when an exponent is present. ASCII and EBCDIC codes of signs and letters are both
        /// matched whatever isEbcdic says; isEbcdic only picks the digit range. Positions are
        /// counted from 1 because soff has already moved past the byte read.
        /// </summary>
        private static Int32 TestNumValC(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff, byte[] currency, Int32 curroff, Int32 curr_length, Boolean isEbcdic, Boolean isNumValF = false)
        {
            Boolean pdp = false;
            Boolean sign_trail = false;
            // eds supplies the decimal-point byte and, next to it, a separator byte that is
            // accepted between digits only when a currency string is given.
            byte DP = eds[edsoff];
            byte EC = eds[edsoff + 1];
            // Indexes 3 and 4 of the edit table bound the digit byte range.
            byte[] edbasis = isEbcdic ? Edited.ed_ebcdic : Edited.ed_ascii;

            /* Either
             *  we have not seen any digits: founddigits==0 && ssexp==0
             *  we have not seen an exponent: founddigits &&  ssexp==0
             *  we are scanning the exponent: ssexp
             */
            Int32 founddigits = 0;
            bool ssexp = false;
            // Number of exponent digits seen.
            Int32 expdigits = 0;
            // Set right after a separator byte, so neither a second separator nor a decimal point
            // may follow it directly.
            bool ssprepend = false;
            // Set once the exponent sign has been read.
            bool ssdone = false;

            // Start of the field, used to compute the returned position.
            Int32 index = soff;
            bool hasCurrency = (currency != null);
            for (; length > 0; length--)
            {
                int loop = -1;
                int scan = soff;

                // Tries to match the whole currency string at the current position before treating
                // the byte alone. loop stays -1 when no currency is given or too few bytes remain.
                if (length >= curr_length && curr_length != 0)
                {
                    int crpos = curroff;
                    for (loop = 0; loop < curr_length; loop++)
                    {
                        byte byte1 = src[scan++];
                        byte byte2 = currency[crpos++];

                        if (byte1 != byte2)
                            break;
                    }
                }

                // match the whole currency sign
                if (loop == curr_length)
                {
                    // Skips the currency bytes; the for loop's own decrement accounts for the last
                    // one.
                    soff = scan;
                    length -= (curr_length - 1);
                }
                else
                {
                    byte currB = src[soff++];

                    switch (currB)
                    {
                        // Spaces, ASCII or EBCDIC, may appear anywhere.
                        case (byte)' ':
                        case 0x40:          // EBCDIC space
                            continue;

                        case (byte)'+':
                        case (byte)'-':
                        case 0x4E:          // EBCDIC '+'
                        case 0x60:          // EBCDIC '-'
                            // check if we have already seen a sign
                            if (ssexp)
                            {
                                /* This is the second sign character encountered in
                                 * the exponent -- not allowed */
                                if (ssdone)
                                {
                                    return soff - index;
                                }
                                ssdone = true;
                                continue;
                            }
                            /* This is the second sign character */
                            if (sign_trail)
                            {
                                return soff - index;
                            }
                            // Shared with CR and DB, so + or - and CR or DB cannot both appear.
                            sign_trail = true;
                            continue;

                        case (byte)'C':
                        case (byte)'D':
                        case (byte)'c':
                        case (byte)'d':
                        case 0x83:          // EBCDIC 'c'
                        case 0x84:          // EBCDIC 'd'
                        case 0xC3:          // EBCDIC 'C'
                        case 0xC4:          // EBCDIC 'D'
                            // CR or DB makes no sense in NUMVAL-F
                            // CR or DB signs are not allowed after a sign has been read
                            if (sign_trail || isNumValF)
                                return (soff - index);

                            // CR or DB sign
                            if (length > 1 && CheckCRDB(currB, src[soff], isEbcdic))
                            {
                                // Consumes both bytes of CR or DB.
                                sign_trail = true;
                                soff++;        /* Skip second character of DB, CR */
                                --length;
                                continue;
                            }

                            // A lone C or D, or one in the last byte, is invalid.
                            return soff - index + 1;

                        // in case of exponent
                        case (byte)'E':
                        case (byte)'e':
                        case 0x85:          // EBCDIC 'e'
                        case 0xC5:          // EBCDIC 'E'
                            // E marks an exponent only for NUMVAL-F, only once, and only after at
                            // least one mantissa digit; everywhere else it fails.
                            if (isNumValF)
                            {
                                if (ssexp)
                                {
                                    /* Another exception to exponent rule */
                                    return soff - index;
                                }
                                /* Check that there was at least one digit before this */
                                if (founddigits == 0) return soff - index;
                                ssexp = true;
                                continue;
                            }
                            return soff - index;
                    }

                    // a new group of digits is not allowed here
                    if ((ssexp && (!ssdone || expdigits > 0)) || (!ssexp && founddigits > 0))
                        return soff - index;

                    // character is in source character set and is declared as constituents of number
                    if ((currB >= edbasis[3] && currB <= edbasis[4]) || currB == DP)
                    {
                        // Starts the single digit group. The first byte is a digit or the decimal
                        // point, and the inner loop consumes the following digits, point and
                        // separator bytes up to the first other byte.
                        if (currB == DP)
                        {
                            pdp = true;
                        }
                        else if (ssexp)
                        {
                            expdigits++;
                        }
                        else
                        {
                            founddigits++;
                        }

                        // The first byte of the group is consumed here; the inner loop counts down
                        // once for each further byte.
                        length--;
                        while (length > 0)
                        {
                            currB = src[soff++];
                            // A digit ends any pending separator and is counted against the limit,
                            // so a fifth exponent digit or a 32nd mantissa digit fails.
                            if (currB >= edbasis[3] && currB <= edbasis[4])
                            {
                                ssprepend = false;
                                if (ssexp)
                                    if (expdigits == 4)
                                        return soff - index;
                                    else
                                        expdigits++;
                                else
                                    if (founddigits == 31)
                                    return soff - index;
                                else
                                    founddigits++;
                            }
                            else if (currB == DP || currB == EC)
                            {
                                // Allows only one decimal point, never directly after a separator,
                                // and no separator once the point has been seen.
                                if (pdp || ssprepend)
                                {
                                    return soff - index;
                                }
                                if (currB == DP)
                                {
                                    pdp = true;
                                }
                                else if (!hasCurrency)
                                {
                                    return soff - index;
                                }
                                else
                                {
                                    ssprepend = true;
                                }
                            }
                            else
                            {
                                // Pushes the byte back for the outer loop. length++ offsets the
                                // decrement the outer for loop applies next, so the byte is
                                // counted only once.
                                length++;
                                --soff;
                                break;
                            }
                            length--;
                        }
                    }

                    // otherwise return error
                    else
                        return soff - index;
                }
            }
            // Makes a failure found after the scan point one past the end of the field.
            soff++;
            /* Check if there was no digit seen */
            if (founddigits == 0)
                return soff - index;
            // An exponent needs at least one digit, and the mantissa may then have at most 16
            // digits.
            if (ssexp)
            {
                /* No exponent digit, or too many digits */
                if (expdigits == 0 || founddigits > 16)
                    return soff - index;
            }
            return 0;
        }

        /// <summary>
        /// Checks whether two bytes spell CR or DB in either letter case, using EBCDIC or ASCII
        /// codes as isEBCDIC selects.
        /// </summary>
        private static bool CheckCRDB(byte byte1, byte byte2, bool isEBCDIC)
        {
            if (isEBCDIC)
            {
                // CR
                if (byte1 == 0xC3 || byte1 == 0x83)
                {
                    if (byte2 == 0xD9 || byte2 == 0x99)
                        return true;
                }

                // DB
                if ((byte1 == 0xC4 || byte1 == 0x84) && (byte2 == 0xC2 || byte2 == 0x82))
                    return true;
            }
            else
            {
                //CR
                if (byte1 == (byte)'C' || byte1 == (byte)'c')
                {
                    if (byte2 == (byte)'R' || byte2 == (byte)'r')
                        return true;
                }

                // DB
                if (byte1 == (byte)'D' || byte1 == (byte)'d')
                {
                    if (byte2 == (byte)'B' || byte2 == (byte)'b')
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Parsing wrappers with the same flag choices as the TestNumVal wrappers; they do no
        /// validation.
        /// </summary>
        public static BigDecimal NumVal(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            return NumValC(src, soff, length, eds, edsoff, null, 0, 0, false, false);
        }

        public static BigDecimal NumValC(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff, byte[] currency, Int32 curroff, Int32 curr_length)
        {
            return NumValC(src, soff, length, eds, edsoff, currency, curroff, curr_length, false, false);
        }

        public static BigDecimal NumValF(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            return NumValC(src, soff, length, eds, edsoff, null, 0, 0, false, true);
        }

        public static BigDecimal NumValE(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            return NumValC(src, soff, length, eds, edsoff, null, 0, 0, true, false);
        }

        public static BigDecimal NumValCE(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff, byte[] currency, Int32 curroff, Int32 curr_length)
        {
            return NumValC(src, soff, length, eds, edsoff, currency, curroff, curr_length, true, false);
        }

        public static BigDecimal NumValFE(byte[] src, Int32 soff, Int32 length, byte[] eds,
                                        Int32 edsoff)
        {
            return NumValC(src, soff, length, eds, edsoff, null, 0, 0, true, true);
        }

        /// <summary>
        /// Builds the value from a field that TestNumValC would accept, but ignores unknown bytes
        /// instead of failing. '+' and a lone C or D are skipped. '-', CR and DB make the number
        /// negative, or after E the exponent. E starts the exponent only when isExponent is set,
        /// and separators and spaces fall through unused. Mantissa digits go to a buffer, with exp
        /// lowered once per digit after the point, and LoadDisplay then normalizes. For -12.5, the
        /// digits 1,2,5 with exp -1 give -12.5.
        /// </summary>
        private static BigDecimal NumValC(
            byte[] src, Int32 soff, Int32 length, byte[] eds, Int32 edsoff,
            byte[] currency, Int32 curroff, Int32 curr_length, bool isEbcdic, bool isExponent = false)
        {
            Int32 exp = 0;
            Boolean havePoint = false;
            Boolean isNeg = false;

            byte DP = eds[edsoff];
            byte[] edbasis = isEbcdic ? Edited.ed_ebcdic : Edited.ed_ascii;
            // One slot per input byte is always enough for the digits.
            byte[] digits = new byte[length];
            Int32 digit_offset = 0;

            bool ssexp = false;
            bool expNeg = false;
            int exponent = 0;

            for (; length > 0; length--)
            {
                /* check for currency symbol */
                int loop = -1;
                int scan = soff;

                if (length >= curr_length && curr_length != 0)
                {
                    int crpos = curroff;
                    for (loop = 0; loop < curr_length; loop++)
                    {
                        byte byte1 = src[scan++];
                        byte byte2 = currency[crpos++];

                        if (byte1 != byte2)
                            break;
                    }
                }
                /* matched the whole currency sign */
                if (loop == curr_length)
                {
                    soff = scan;
                    length -= (curr_length - 1);
                }
                else
                {
                    byte currB = src[soff++];

                    switch (currB)
                    {
                        case (byte)'+':
                        case 0x4E:          // EBCDIC '+'
                            continue;

                        case (byte)'-':
                        case 0x60:          // EBCDIC '-'
                            if (ssexp)
                            {
                                expNeg = true;
                            }
                            else
                            {
                                isNeg = true;
                            }
                            continue;

                        case (byte)'C':
                        case (byte)'D':
                        case (byte)'c':
                        case (byte)'d':
                        case 0x83:          // EBCDIC 'c'
                        case 0x84:          // EBCDIC 'd'
                        case 0xC3:          // EBCDIC 'C'
                        case 0xC4:          // EBCDIC 'D'
                            /* Possible CR or DB sign */
                            if (length <= 1 || !CheckCRDB(currB, src[soff], isEbcdic))
                                continue;

                            isNeg = true;
                            soff++;        /* Skip second character of CR or DB */
                            --length;
                            continue;
                        case (byte)'E':
                        case (byte)'e':
                        case 0x85:          // EBCDIC 'e'
                        case 0xC5:          // EBCDIC 'E'
                            if (isExponent)
                                ssexp = true;
                            continue;

                    }

                    /* character is  declared as constituents of number */
                    if (currB == DP)
                    {
                        havePoint = true;
                    }
                    else if (currB >= edbasis[3] && currB <= edbasis[4])
                    {
                        /* decimal digit */
                        currB -= edbasis[3];
                        if (ssexp)
                        {
                            exponent *= 10;
                            exponent += currB;
                        }
                        else
                        {
                            if (havePoint) exp--;
                            digits[digit_offset++] = currB;
                        }
                    }
                }
            }

            if (expNeg)
            {
                exponent = -exponent;
            }
            // Adds the explicit exponent to the point adjustment; the digits act as an integer
            // scaled by that power of ten.
            return LoadDisplay(digits, 0, digit_offset, exp + exponent, isNeg);
        }


        /// <summary>
        /// Encodes the text with EncodingMF.ASCII and parses it with the given decimal-point byte;
        /// null gives zero.
        /// </summary>
        public static BigDecimal Parse(string value, byte[] eds, Int32 edsoff)
        {
            byte[] bvalue = null;
            Int32 length = 0;

            if (value != null)
            {
                bvalue = EncodingMF.ASCII.GetBytes(value);
                length = bvalue.Length;
            }
            return Parse(bvalue, 0, length, eds, edsoff);
        }

        /// <summary>
        /// Parses text with '.' as the decimal point; ConvertFromFloat relies on this for double
        /// conversion.
        /// </summary>
        public static BigDecimal Parse(string value)
        {
            byte[] desc = { (byte)'.' };
            return Parse(value, desc, 0);
        }

        internal static BigDecimal Parse(byte[] src, Int32 soff, Int32 slen)
        {
            byte[] desc = { (byte)'.' };
            return Parse(src, soff, slen, desc, 0);
        }

        /// <summary>
        /// Same as the previous overload but with 'K' as the decimal-point byte. Signs, E and
        /// digits are still matched as ASCII.
        /// </summary>
        internal static BigDecimal ParseE(byte[] src, Int32 soff, Int32 slen)
        {
            byte[] desc = { (byte)'K' };
            return Parse(src, soff, slen, desc, 0);
        }

        /// <summary>
        /// Lenient parser. '+' is skipped, and '-' negates the number or, after E or e, the
        /// exponent. The decimal-point byte starts the counting of fraction digits, and any other
        /// non-digit byte is ignored. The digit buffer and point count feed LoadDisplay as in
        /// NumValC.
        /// </summary>
        internal static BigDecimal Parse(byte[] src, Int32 soff, Int32 length, byte[] eds, Int32 edsoff)
        {
            if (src == null) return new BigDecimal();
            Int32 exp = 0;
            Boolean havePoint = false;
            Boolean isNeg = false;
            Boolean expon = false;
            Boolean expNeg = false;
            Int32 exponent = 0;
            byte[] digits = new byte[length];
            Int32 digit_offset = 0;
            byte DP = eds[edsoff];

            for (; length > 0; length--)
            {
                byte currB = src[soff++];

                switch (currB)
                {
                    case (byte)'+':
                        continue;
                    case (byte)'-':
                        if (expon)
                        {
                            expNeg = true;
                        }
                        else
                        {
                            isNeg = true;
                        }
                        continue;
                    case (byte)'E':
                    case (byte)'e':
                        expon = true;
                        continue;
                }

                if (currB == DP)
                {
                    havePoint = true;
                }
                else if (currB >= '0' && currB <= '9')
                {
                    currB -= (byte)('0');
                    if (expon)
                    {
                        exponent *= 10;
                        exponent += currB;
                    }
                    else
                    {
                        if (havePoint) exp--;
                        digits[digit_offset++] = currB;
                    }
                }

            }

            if (expNeg) exponent = -exponent;

            return LoadDisplay(digits, 0, digit_offset, exp + exponent, isNeg);
        }
        #endregion

        #region [Arithmetics]

        /// <summary>
        /// Formats without forcing plain notation.
        /// </summary>
        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Writes NaN for the error value and uses the double's own ToString (current culture) for
        /// the binary form. Otherwise it writes the decimal digits in plain notation when
        /// formatAsLoaded is set, or when exp is at least -3 and at most four implied zeros follow
        /// the digits. Other values get one digit, a point, the remaining digits and e with exp -
        /// 1, so digits 1,2 with exp 11 print as 1.2e10.
        /// </summary>
        public string ToString(bool formatAsLoaded)
        {
            if (sizeError)
                return "NaN";
            if (this.IsZero)
                return "0";
            else if (this.isBinFloat)
                return this.d.ToString();

            var sb = new StringBuilder();
            if (isNegative)
                sb.Append('-');
            if (formatAsLoaded || (this.exp >= -3 && (this.exp - this.count <= 4)))
            {
                // Below 1: prints 0. followed by -exp zeros before the digits, so 0.05 (digit 5,
                // exp -1) prints as 0.05.
                if (this.exp <= 0)
                {
                    sb.Append("0.");
                    if (this.exp != 0)
                    {
                        // Zero formatted with D and a width gives that many zeros.
                        sb.Append(0.ToString("D" + (-this.exp).ToString()));
                    }
                }
                // All digits go before the point when the value is below 1 or is an integer with
                // implied zeros; otherwise exp digits do. For 12.34 (count 4, exp 2), two digits
                // print before the point.
                int places_left_of_point = ((this.exp <= 0) || ((this.exp - this.count) > 0)) ? this.count : this.exp;
                int i = 0;
                do
                {
                    sb.Append(this.dig[i]);
                    i++;
                } while (i != places_left_of_point);

                if (i != this.count)
                {
                    sb.Append('.');
                    do
                    {
                        sb.Append(this.dig[i]);
                        i++;
                    } while (i != this.count);
                }
                else if (this.exp - this.count > 0)
                {
                    // Integer with implied trailing zeros: 1200 (digits 1,2, exp 4) prints 12 and
                    // then 00.
                    sb.Append(0.ToString("D" + (this.exp - this.count).ToString()));
                }
            }
            else
            {
                sb.Append(this.dig[0].ToString());
                if (this.count != 1)
                {
                    sb.Append('.');
                    int i = 1;
                    do
                    {
                        sb.Append(this.dig[i].ToString());
                        i++;
                    } while (i < this.count);
                }
                sb.Append('e');
                sb.Append((this.exp - 1).ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Convert a double or single to an integer in units of 10^alignment through the decimal
        /// path, dropping lower digits: 12.5 at alignment -1 gives 125. When ndigits is given, only
        /// that many low-order places are kept.
        /// </summary>
        public static Int32 ConvertToInt(Double f, Int32 alignment)
        {
            return LoadDouble(f).generalizedGetInt(alignment, 0);
        }

        public static Int32 ConvertToInt(Single f, Int32 alignment)
        {
            return LoadDouble(f).generalizedGetInt(alignment, 0);
        }

        public static Int64 ConvertToLong(Double f, Int32 alignment)
        {
            return LoadDouble(f).generalizedGetLong(alignment, 0);
        }

        public static Int64 ConvertToLong(Single f, Int32 alignment)
        {
            return LoadDouble(f).generalizedGetLong(alignment, 0);
        }

        public static Int32 ConvertToInt(Double f, Int32 alignment, Int32 ndigits)
        {
            return LoadDouble(f).generalizedGetInt(alignment, ndigits);
        }

        public static Int32 ConvertToInt(Single f, Int32 alignment, Int32 ndigits)
        {
            return LoadDouble(f).generalizedGetInt(alignment, ndigits);
        }

        public static Int64 ConvertToLong(Double f, Int32 alignment, Int32 ndigits)
        {
            return LoadDouble(f).generalizedGetLong(alignment, ndigits);
        }

        public static Int64 ConvertToLong(Single f, Int32 alignment, Int32 ndigits)
        {
            return LoadDouble(f).generalizedGetLong(alignment, ndigits);
        }

        public static Int32 ConvertToInt(Double f, Int32 alignment, Int32 ndigits, bool signed)
        {
            return LoadDouble(f).generalizedGetInt(alignment, ndigits);
        }

        public static Int32 ConvertToInt(Single f, Int32 alignment, Int32 ndigits, bool signed)
        {
            return LoadDouble(f).generalizedGetInt(alignment, ndigits);
        }

        public static Int64 ConvertToLong(Double f, Int32 alignment, Int32 ndigits, bool signed)
        {
            return LoadDouble(f).generalizedGetLong(alignment, ndigits);
        }

        public static Int64 ConvertToLong(Single f, Int32 alignment, Int32 ndigits, bool signed)
        {
            return LoadDouble(f).generalizedGetLong(alignment, ndigits);
        }

        /// <summary>
        /// Builds a decimal from an integer and an alignment, using -alignment as the scale, so 125
        /// with alignment -2 gives 1.25. decimal's constructor accepts scales 0 to 28 only, so
        /// alignment must lie between -28 and 0.
        /// </summary>
        public static decimal ConvertToDecimal(Int32 val, Int32 alignment)
        {
            return new decimal(Math.Abs(val), 0, 0, val < 0, unchecked((byte)(-alignment)));
        }

        /// <summary>
        /// The magnitude is split into the low and middle 32-bit words of the decimal.
        /// </summary>
        public static decimal ConvertToDecimal(Int64 val, Int32 alignment)
        {
            bool isNeg = val < 0;
            if (isNeg) val = -val;
            return new decimal(unchecked((Int32)(val & 0xffffffff)), (Int32)(val >> 32), 0, isNeg, unchecked((byte)(-alignment)));
        }

        public static decimal ConvertToDecimal(UInt32 val, Int32 alignment)
        {
            return new decimal(unchecked((Int32)(val)), 0, 0, false, unchecked((byte)(-alignment)));
        }

        public static decimal ConvertToDecimal(UInt64 val, Int32 alignment)
        {
            return new decimal(unchecked((Int32)(val & 0xffffffff)), (Int32)(val >> 32), 0, false, unchecked((byte)(-alignment)));
        }

        /// <summary>
        /// These go through ConvertDecimalToBigDecimal and read the value in units of 10^alignment.
        /// </summary>
        public static Int32 ConvertDecimalToInt(decimal val, Int32 alignment)
        {
            return GetInt(ConvertDecimalToBigDecimal(val), alignment);
        }

        public static Int64 ConvertDecimalToLong(decimal val, Int32 alignment)
        {
            return GetLong(ConvertDecimalToBigDecimal(val), alignment);
        }

        public static UInt32 ConvertDecimalToUInt(decimal val, Int32 alignment)
        {
            return GetUInt(ConvertDecimalToBigDecimal(val), alignment);
        }

        public static UInt64 ConvertDecimalToULong(decimal val, Int32 alignment)
        {
            return GetULong(ConvertDecimalToBigDecimal(val), alignment);
        }

        /// <summary>
        /// decimal.GetBits returns the 96-bit integer as three words, low word first, plus a flags
        /// word with the sign in bit 31 and the scale in bits 16 to 23. The integer becomes a
        /// 128-bit load with -scale as the alignment, so 1.25m (integer 125, scale 2) becomes 125 ×
        /// 10^-2.
        /// </summary>
        public static BigDecimal ConvertDecimalToBigDecimal(decimal val)
        {
            Int32[] bits = decimal.GetBits(val);
            return new BigDecimal((bits[3] & 0x80000000L) != 0,
                                  unchecked((UInt32)(bits[2])),
                                  ((UInt64)unchecked((UInt32)(bits[1])) << 32) | unchecked((UInt32)(bits[0])),
                                  (sbyte)-(bits[3] >> 16 & 0xff));
        }

        /// <summary>
        /// Converts to decimal. Zero and the error value give 0, and the binary form uses decimal's
        /// double constructor. Magnitudes above 2^96 (the 128-bit value whose high word is
        /// 0x100000000) throw OverflowException. Otherwise the digits are read as a 128-bit integer
        /// in units of 10^alignment, and that alignment becomes the scale.
        /// </summary>
        public static decimal ConvertToDecimal(BigDecimal val)
        {
            if (val.sizeError || val.IsZero)
                return new decimal(0);
            if (val.isBinFloat)
                return new decimal(val.d);
            if (CmpAbs(val, new BigDecimal(false, 0x100000000, 0, 0)) > 0)
                throw new System.OverflowException();
            // alignment is the place of the lowest digit, so every digit is kept: 12.5 gives
            // alignment -1, integer 125 and scale 1. An integer with implied zeros uses alignment
            // 0, and more than 28 digits are cut to the first 28.
            int alignment = val.exp - val.count;
            if (alignment > 0)
                alignment = 0;
            else if (val.count > 28)
                alignment = val.exp - 28;
            UInt64 hival, loval;
            val.getULongLongvalue(alignment, 0, out hival, out loval);
            return new decimal(unchecked((Int32)(loval & 0xffffffff)),
                               unchecked((Int32)(loval >> 32)),
                               unchecked((Int32)(hival)),
                               val.isNegative, unchecked((byte)(-alignment)));
        }

        /// <summary>
        /// Loaders from machine integers. The alignment overloads scale the integer by
        /// 10^alignment, so LoadInt(125, -2) is 1.25, and a UInt32 goes through Int64 so values
        /// above Int32.MaxValue stay positive.
        /// </summary>
        public static BigDecimal LoadInt(Int32 val)
        {
            return new BigDecimal(val);
        }

        public static BigDecimal LoadUInt(UInt32 val)
        {
            return new BigDecimal(unchecked((Int64)val));
        }

        public static BigDecimal LoadLong(Int64 val)
        {
            return new BigDecimal(val);
        }

        public static BigDecimal LoadULong(UInt64 val)
        {
            return new BigDecimal(false, val);
        }

        /// <summary>
        /// Loads the 128-bit magnitude hival:loval with a separate sign.
        /// </summary>
        public static BigDecimal LoadLongLong(UInt64 hival, UInt64 loval, bool isNegative)
        {
            return new BigDecimal(isNegative, hival, loval, 0);
        }

        public static BigDecimal LoadInt(Int32 val, Int32 alignment)
        {
            return new BigDecimal(val, unchecked((sbyte)alignment));
        }

        public static BigDecimal LoadUInt(UInt32 val, Int32 alignment)
        {
            return new BigDecimal(unchecked((Int64)val), unchecked((sbyte)alignment));
        }

        public static BigDecimal LoadLong(Int64 val, Int32 alignment)
        {
            return new BigDecimal(val, unchecked((sbyte)alignment));
        }

        public static BigDecimal LoadULong(UInt64 val, Int32 alignment)
        {
            return new BigDecimal(false, val, unchecked((sbyte)alignment));
        }

        public static BigDecimal LoadLongLong(UInt64 hival, UInt64 loval, bool isNegative, Int32 alignment)
        {
            return new BigDecimal(isNegative, hival, loval, unchecked((sbyte)alignment));
        }

        /// <summary>
        /// Keeps the value as binary float; LoadSingle widens the float to double first.
        /// </summary>
        public static BigDecimal LoadDouble(double x)
        {
            return new BigDecimal(x);
        }

        public static BigDecimal LoadSingle(Single x)
        {
            return new BigDecimal(x);
        }

        // The integer part (alignment 0).
        public static UInt32 GetUInt(BigDecimal bd) { return GetUInt(bd, 0); }
        public static Int32 GetInt(BigDecimal bd) { return GetInt(bd, 0); }
        public static UInt64 GetULong(BigDecimal bd) { return GetULong(bd, 0); }
        public static Int64 GetLong(BigDecimal bd) { return GetLong(bd, 0); }

        /// <summary>
        /// Read the digits at or above 10^alignment as an integer in units of that place: 12.5
        /// gives 125 at alignment -1 and 12 at alignment 0. Overflow wraps silently.
        /// </summary>
        public static UInt32 GetUInt(BigDecimal bd, Int32 alignment)
        {
            return bd.generalizedGetUInt(alignment, 0);
        }

        public static Int32 GetInt(BigDecimal bd, Int32 alignment)
        {
            return bd.generalizedGetInt(alignment, 0);
        }

        /// <summary>
        /// The error value reads as 0. The binary form is first converted through ConvertFromFloat,
        /// using its magnitude because the result is unsigned.
        /// </summary>
        private UInt32 generalizedGetUInt(Int32 alignment, Int32 ndigits)
        {
            if (sizeError) return 0;
            if (isBinFloat) return ConvertFromFloat(Math.Abs(d)).generalizedGetUInt(alignment, ndigits);
            return getUIntvalue(alignment, ndigits);
        }

        private Int32 generalizedGetInt(Int32 alignment, Int32 ndigits)
        {
            if (sizeError) return 0;
            if (isBinFloat) return ConvertFromFloat(d).generalizedGetInt(alignment, ndigits);
            // The magnitude is read unsigned and negated afterwards, wrapping on overflow.
            Int32 result = unchecked((Int32)getUIntvalue(alignment, ndigits));
            if (isNegative) return -result;
            else return result;
        }

        /// <summary>
        /// Accumulates digits dig[lo..limit), then multiplies by 10 once for each implied zero
        /// between the last digit and the alignment place. limit = exp - alignment is the number of
        /// places from the first digit down to alignment, and with ndigits set, lo skips high
        /// digits so only the lowest ndigits places remain. For 1234.5 with alignment -1 and
        /// ndigits 3, lo is 2 and limit is 5, giving 345. A value wholly below alignment gives 0.
        /// </summary>
        private UInt32 getUIntvalue(Int32 alignment, Int32 ndigits)
        {
            UInt32 result = 0;
            Int32 lo = (ndigits == 0 || (alignment + ndigits >= exp)) ? 0 : exp - (alignment + ndigits);
            Int32 limit = exp - alignment;
            Int32 fillers = 0;
            if (limit > count)
            {
                fillers = limit - count;
                limit = count;
            }
            while (lo < limit)
            {
                result = unchecked(result * 10 + dig[lo++]);
            }
            while (fillers != 0)
            {
                result = unchecked(result * 10);
                fillers--;
            }
            return result;
        }

        public static UInt64 GetULong(BigDecimal bd, Int32 alignment)
        {
            return bd.generalizedGetULong(alignment, 0);
        }

        public static Int64 GetLong(BigDecimal bd, Int32 alignment)
        {
            return bd.generalizedGetLong(alignment, 0);
        }

        private UInt64 generalizedGetULong(Int32 alignment, Int32 ndigits)
        {
            if (sizeError) return 0;
            if (isBinFloat) return ConvertFromFloat(Math.Abs(d)).generalizedGetULong(alignment, ndigits);
            return getULongvalue(alignment, ndigits);
        }

        private Int64 generalizedGetLong(Int32 alignment, Int32 ndigits)
        {
            if (sizeError) return 0;
            if (isBinFloat) return ConvertFromFloat(d).generalizedGetLong(alignment, ndigits);
            Int64 result = unchecked((Int64)getULongvalue(alignment, ndigits));
            if (isNegative) return -result;
            else return result;
        }

        /// <summary>
        /// Same as getUIntvalue, in 64 bits.
        /// </summary>
        private UInt64 getULongvalue(Int32 alignment, Int32 ndigits)
        {
            UInt64 result = 0;
            Int32 lo = (ndigits == 0 || (alignment + ndigits >= exp)) ? 0 : exp - (alignment + ndigits);
            Int32 limit = exp - alignment;
            Int32 fillers = 0;
            if (limit > count)
            {
                fillers = limit - count;
                limit = count;
            }
            while (lo < limit)
            {
                result = unchecked(result * 10 + dig[lo++]);
            }
            while (fillers != 0)
            {
                result = unchecked(result * 10);
                fillers--;
            }
            return result;
        }

        /// <summary>
        /// 128-bit version of getUIntvalue. Each step multiplies the hi:lo pair by 10 as (x × 5) ×
        /// 2, with carries done by hand, then adds the next digit, and the fillers loop multiplies
        /// by 10 for the implied zeros. The value must be non-zero, because dig[start] is read
        /// before the loop.
        /// </summary>
        private void getULongLongvalue(Int32 alignment, Int32 ndigits, out UInt64 hi, out UInt64 lo)
        {
            Int32 start = (ndigits == 0 || (alignment + ndigits >= exp)) ? 0 : exp - (alignment + ndigits);
            Int32 limit = Math.Min(exp - alignment, count);
            hi = 0;
            lo = dig[start++];
            while (start != limit)
            {
                // hi × 5, plus the two bits that lo × 4 shifts out of lo.
                hi *= 5;
                hi += (lo >> (64 - 2));
                UInt64 shift2 = lo << 2;
                UInt64 sum = lo + shift2;
                // Carry out of lo + (lo << 2) by the usual top-bit test: a carry occurs when both
                // top bits are set, or when either is set and the sum's top bit is clear.
                UInt64 carry1 = unchecked(((lo | shift2) & ~sum | (lo & shift2)) >> 63);
                hi += carry1;
                // Doubling moves the top bit of the 64-bit sum into hi.
                hi *= 2;
                hi += (sum >> 63);
                lo = sum << 1;
                UInt64 sum2 = lo + dig[start++];
                // The digit is below 10, so adding it overflows only when lo's top bit was set and
                // the sum's top bit is clear.
                UInt64 carry2 = unchecked(((~sum2) & lo) >> 63);
                hi += carry2;
                lo = sum2;
            }
            // Number of zero places between the lowest digit and the alignment; 0 when the digits
            // reach below alignment.
            Int32 fillers = Math.Max(alignment, exp - count) - alignment;
            while (fillers != 0)
            {
                hi *= 5;
                hi += (lo >> (64 - 2));
                UInt64 shift2 = lo << 2;
                UInt64 sum = lo + shift2;
                UInt64 carry1 = unchecked(((lo | shift2) & ~sum | (lo & shift2)) >> 63);
                hi += carry1;
                hi *= 2;
                hi += (sum >> 63);
                lo = sum << 1;
                fillers--;
            }
        }

        /// <summary>
        /// Narrowing getters. They pass 0 as the digit limit, so every integer digit feeds the
        /// value before the unchecked cast wraps it to the target width.
        /// </summary>
        public static byte GetUByte(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return unchecked((byte)bd.generalizedGetUInt(alignment, 0));
        }

        public static sbyte GetByte(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return unchecked((sbyte)bd.generalizedGetInt(alignment, 0));
        }

        public static UInt16 GetUShort(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return unchecked((UInt16)bd.generalizedGetUInt(alignment, 0));
        }

        public static Int16 GetShort(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return unchecked((Int16)bd.generalizedGetInt(alignment, 0));
        }

        public static UInt32 GetUInt(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return bd.generalizedGetUInt(alignment, 0);
        }

        public static Int32 GetInt(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return bd.generalizedGetInt(alignment, 0);
        }

        public static UInt64 GetULong(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return bd.generalizedGetULong(alignment, 0);
        }

        public static Int64 GetLong(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return bd.generalizedGetLong(alignment, 0);
        }

        /// <summary>
        /// Truncating getters. tdig is the digit limit, so only the lowest tdig places at or above
        /// alignment are kept, as for a field of tdig digits: 1234 with tdig 2 gives 34.
        /// </summary>
        public static byte GetTruncUByte(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return unchecked((byte)bd.generalizedGetUInt(alignment, tdig));
        }

        public static sbyte GetTruncByte(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return unchecked((sbyte)bd.generalizedGetInt(alignment, tdig));
        }

        public static UInt16 GetTruncUShort(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return unchecked((UInt16)bd.generalizedGetUInt(alignment, tdig));
        }

        public static Int16 GetTruncShort(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return unchecked((Int16)bd.generalizedGetInt(alignment, tdig));
        }

        public static UInt32 GetTruncUInt(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return bd.generalizedGetUInt(alignment, tdig);
        }

        public static Int32 GetTruncInt(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return bd.generalizedGetInt(alignment, tdig);
        }

        public static UInt64 GetTruncULong(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return bd.generalizedGetULong(alignment, tdig);
        }

        public static Int64 GetTruncLong(BigDecimal bd, Int32 tdig, Int32 alignment)
        {
            return bd.generalizedGetLong(alignment, tdig);
        }

        /// <summary>
        /// Exact for the binary form. For decimals it uses at most the first 19 digits, which fit
        /// in a UInt64, and scales by 10^(exp - limit), so digits 1,2,5 with exp 2 give 125 × 10^-1
        /// = 12.5. Digits past the 19th are dropped.
        /// </summary>
        public static double GetDouble(BigDecimal bd)
        {
            if (bd.sizeError)
                return Double.NaN;
            if (bd.isBinFloat)
                return bd.d;
            if (bd.IsZero)
                return 0.0;
            Int32 limit = Math.Min(19, bd.count);
            UInt64 result = bd.dig[0];
            for (Int32 lo = 1; lo != limit; lo++)
            {
                result = unchecked(result * 10 + bd.dig[lo]);
            }
            double d = (Math.Pow(10, bd.exp - limit)) * result;
            if (bd.isNegative)
                return -d;
            else
                return d;
        }

        /// <summary>
        /// Narrows GetDouble's result to float.
        /// </summary>
        public static Single GetSingle(BigDecimal bd)
        {
            return (Single)(GetDouble(bd));
        }

        /// <summary>
        /// Display loaders read sdig digit bytes at soff, use only their low 4 bits and scale by
        /// 10^alignment. The signed forms take the sign from the Display table named in each
        /// method, indexed by the last or first digit byte or by a separate sign byte.
        /// </summary>
        public static BigDecimal LoadDisplayU(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplay(src, soff, sdig, alignment, false);
        }

        public static BigDecimal LoadDisplayTIMbp(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplay(src, soff, sdig, alignment, Display.mbpincsign[src[soff + sdig - 1]]);
        }

        public static BigDecimal LoadDisplayTI(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplay(src, soff, sdig, alignment, Display.incsign[src[soff + sdig - 1]]);
        }

        /// <summary>
        /// The separate sign byte follows the sdig digits.
        /// </summary>
        public static BigDecimal LoadDisplayTS(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplay(src, soff, sdig, alignment, Display.sepsign[src[soff + sdig]]);
        }

        public static BigDecimal LoadDisplayLIMbp(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplay(src, soff, sdig, alignment, Display.mbpincsign[src[soff]]);
        }

        public static BigDecimal LoadDisplayLI(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplay(src, soff, sdig, alignment, Display.incsign[src[soff]]);
        }

        /// <summary>
        /// The separate sign byte comes first, and the digits start at soff + 1.
        /// </summary>
        public static BigDecimal LoadDisplayLS(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplay(src, soff + 1, sdig, alignment, Display.sepsign[src[soff]]);
        }

        /// <summary>
        /// The last byte carries both the sign and the lowest digit: Display.holldig gives its
        /// digit and Display.holsign its sign, while the other sdig - 1 bytes are plain digits.
        /// </summary>
        public static BigDecimal LoadDisplayTH(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplayTrailing(src, soff, sdig - 1,
                       Display.holldig[src[soff + sdig - 1]],
                       alignment, Display.holsign[src[soff + sdig - 1]]);
        }

        /// <summary>
        /// Same layout, with the first byte carrying the highest digit and the sign.
        /// </summary>
        public static BigDecimal LoadDisplayLH(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplayLeading(Display.holldig[src[soff]],
                      src, soff + 1, sdig - 1,
                      alignment, Display.holsign[src[soff]]);
        }

        /// <summary>
        /// Builds digits from sdig plain bytes followed by lsdig. When lsdig is 0 it is a trailing
        /// zero, so the plain bytes load with alignment + 1. Otherwise leading zero bytes are
        /// skipped and lsdig becomes the last digit.
        /// </summary>
        private static BigDecimal LoadDisplayTrailing(byte[] src, Int32 soff, Int32 sdig, byte lsdig,
                                                    Int32 alignment, bool isNeg)
        {
            if (lsdig == 0)
                return LoadDisplay(src, soff, sdig, alignment + 1, isNeg);
            Int32 limit = soff + sdig;
            while (soff < limit && (src[soff] & 0x0f) == 0)
            {
                soff++;
                sdig--;
            }
            Int32 sdig1 = sdig + 1;
            byte[] digits = new byte[sdig1];
            digits[sdig] = lsdig;
            while (sdig != 0)
            {
                sdig--;
                digits[sdig] = unchecked((byte)(src[soff + sdig] & 0xf));
            }
            return new BigDecimal(isNeg, sdig1, digits, alignment + sdig1);
        }

        /// <summary>
        /// Mirror of LoadDisplayTrailing for a separately supplied highest digit msdig. When msdig
        /// is 0 the rest loads alone; otherwise trailing zero bytes move into alignment and msdig
        /// becomes dig[0].
        /// </summary>
        private static BigDecimal LoadDisplayLeading(byte msdig, byte[] src, Int32 soff, Int32 sdig,
                                                    Int32 alignment, bool isNeg)
        {
            if (msdig == 0)
                return LoadDisplay(src, soff, sdig, alignment, isNeg);
            while (sdig != 0 && (src[soff - 1 + sdig] & 0xf) == 0)
            {
                alignment++;
                sdig--;
            }
            Int32 sdig1 = sdig + 1;
            byte[] digits = new byte[sdig1];
            while (sdig != 0)
            {
                digits[sdig] = unchecked((byte)(src[soff + sdig - 1] & 0xf));
                sdig--;
            }
            digits[0] = msdig;
            return new BigDecimal(isNeg, sdig1, digits, alignment + sdig1);
        }

        /// <summary>
        /// Core display loader. It strips trailing zero digits into alignment, returns zero if none
        /// remain, strips leading zeros and copies the low nibbles. Testing &amp; 0xf makes '0'
        /// (0x30), 0xF0 and a raw 0 all count as zero. For 00120 at alignment 0, one trailing zero
        /// gives alignment 1 and two leading zeros leave the digits 1,2, so exp is 1 + 2 = 3 (120).
        /// </summary>
        private static BigDecimal LoadDisplay(byte[] src, Int32 soff, Int32 sdig, Int32 alignment, bool isNeg)
        {
            while (sdig != 0 && (src[soff - 1 + sdig] & 0xf) == 0)
            {
                alignment++;
                sdig--;
            }
            if (sdig == 0) return new BigDecimal();
            // Cannot run past the end, because the trailing scan left a non-zero last digit.
            while ((src[soff] & 0xf) == 0)
            {
                soff++;
                sdig--;
            }
            Int32 sdig1 = sdig;
            byte[] dig = new byte[sdig1];
            do
            {
                sdig--;
                dig[sdig] = unchecked((byte)(src[soff + sdig] & 0xf));
            }
            while (sdig != 0);
            return new BigDecimal(isNeg, sdig1, dig, alignment + sdig1);
        }

        /// <summary>
        /// Packed loaders, two digits per byte. The forms with a sign nibble start at a pad nibble
        /// when the digit count is even, so nybble is (sdig &amp; 1) ^ 1, and the sign is the low
        /// half of byte soff + sdig / 2. LoadComp6 has no sign nibble and pads only odd counts.
        /// </summary>
        public static BigDecimal LoadComp3U(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadPacked(src, soff, (sdig & 1) ^ 1, sdig, alignment, false);
        }

        public static BigDecimal LoadComp3UNcr(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadPacked(src, soff, (sdig & 1) ^ 1, sdig, alignment, false);
        }

        public static BigDecimal LoadComp3SNcr(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            // 0x2000 has only bit 13 set, so only a sign nibble of 0xD is negative.
            return LoadPacked(src, soff, (sdig & 1) ^ 1, sdig, alignment,
                              ((0x2000 >> (src[soff + (sdig >> 1)] & 15)) & 1) != 0);
        }

        public static BigDecimal LoadComp3S(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            // 0x2800 has bits 11 and 13 set, so sign nibbles 0xB and 0xD are negative.
            return LoadPacked(src, soff, (sdig & 1) ^ 1, sdig, alignment,
                              ((0x2800 >> (src[soff + (sdig >> 1)] & 15)) & 1) != 0);
        }
        public static BigDecimal LoadComp6(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadPacked(src, soff, sdig & 1, sdig, alignment, false);
        }

        /// <summary>
        /// Unpacks sdig digit nibbles, starting at the low nibble of src[soff] when nybble is 1 or
        /// at the high nibble when it is 0. Trailing zero digits are removed first (raising
        /// alignment), then leading zeros, and the rest is copied nibble by nibble. For bytes 01 23
        /// 0C with sdig 4, alignment -2 and nybble 1 (12.30), the last digit 0 in byte 2 is dropped
        /// (alignment -1). Digits 1,2,3 remain, and exp is -1 + 3 = 2, giving 12.3.
        /// </summary>
        private static BigDecimal LoadPacked(byte[] src, Int32 soff, Int32 nybble, Int32 sdig,
                                        Int32 alignment, bool isNeg)
        {
            // Byte holding the last digit: nibble positions run from nybble to sdig + nybble - 1,
            // two per byte.
            Int32 moff = ((sdig + nybble - 1) >> 1) + soff;
            // The last digit is in a high nibble and is zero, so it is dropped; from here on the
            // last digit is a low nibble.
            if ((sdig + nybble & 1) != 0 && (src[moff] & 0xf0) == 0)
            {
                sdig--;
                alignment++;
                moff--;
            }
            // Whole zero bytes drop two digits each.
            while (sdig >= 2 && src[moff] == 0)
            {
                sdig -= 2;
                alignment += 2;
                moff--;
            }
            // The byte is non-zero, so if its low digit is zero its high digit is not.
            if (sdig != 0 && (src[moff] & 0x0f) == 0)
            {
                sdig--;
                alignment++;
            }
            // Every digit was zero.
            if (sdig == 0) return new BigDecimal();
            // Leading zero in a low nibble: continue from the high nibble of the next byte.
            if (nybble != 0 && (src[soff] & 0x0f) == 0)
            {
                nybble = 0;
                soff++;
                sdig--;
            }
            if (nybble == 0)
            {
                // Cannot pass the end, because a non-zero digit is known to remain.
                while (src[soff] == 0)
                {
                    soff++;
                    sdig -= 2;
                }
                // Leading zero in a high nibble: start at the low nibble.
                if ((src[soff] & 0xf0) == 0)
                {
                    nybble = 1;
                    sdig--;
                }
            }
            Int32 sdig1 = sdig;
            byte[] dig = new byte[sdig1];
            Int32 n = 0;
            if (nybble != 0)
            {
                dig[n++] = (byte)(src[soff] & 0x0f);
                sdig--;
                soff++;
            }
            while (sdig >= 2)
            {
                dig[n++] = unchecked((byte)((src[soff] & 0xf0) >> 4));
                dig[n++] = unchecked((byte)(src[soff] & 0x0f));
                sdig -= 2;
                soff++;
            }
            // An odd number of remaining digits ends in a high nibble.
            if (sdig != 0) dig[n] = unchecked((byte)((src[soff] & 0xf0) >> 4));
            return new BigDecimal(isNeg, sdig1, dig, alignment + sdig1);
        }
        /// <summary>
        /// Binary loaders: the CompX forms always read the most significant byte first, the Comp5
        /// forms use host order through isCobolOrder, and the S forms read two's complement.
        /// </summary>
        public static BigDecimal LoadComp5U(byte[] src, Int32 soff, Int32 slen, Int32 alignment)
        {
            return LoadBinary(src, soff, slen, alignment, false, isCobolOrder);
        }

        public static BigDecimal LoadComp5S(byte[] src, Int32 soff, Int32 slen, Int32 alignment)
        {
            return LoadBinary(src, soff, slen, alignment, true, isCobolOrder);
        }

        public static BigDecimal LoadCompXU(byte[] src, Int32 soff, Int32 slen, Int32 alignment)
        {
            return LoadBinary(src, soff, slen, alignment, false, true);
        }

        public static BigDecimal LoadCompXS(byte[] src, Int32 soff, Int32 slen, Int32 alignment)
        {
            return LoadBinary(src, soff, slen, alignment, true, true);
        }

        /// <summary>
        /// Reads slen bytes as an unsigned or two's complement integer scaled by 10^alignment, most
        /// significant byte first when hilo is true. Up to 8 bytes go through one UInt64; longer
        /// fields split into a high part of slen - 8 bytes and a low part of the last 8. Negative
        /// values are negated to a magnitude with the sign kept apart, so signed bytes FF FE read
        /// most significant first give -2.
        /// </summary>
        private static BigDecimal LoadBinary(byte[] src, Int32 soff, Int32 slen, Int32 alignment,
                                        bool signed, bool hilo)
        {
            // Index of the most significant byte, and the index one step past the least
            // significant one, walking by hilo_delta.
            var hilo_val = !hilo ? soff + slen - 1 : soff;
            var hilo_end = !hilo ? soff - 1 : soff + slen;
            var hilo_delta = !hilo ? -1 : 1;
            var negative = signed && (src[hilo_val] >= 128);

            if (slen <= 8)
            {
                // Starting from all ones sign-extends a negative value as its bytes are shifted
                // in.
                UInt64 longlongval = negative ? unchecked((UInt64)(-1)) : 0;
                do
                {
                    longlongval = unchecked((longlongval << 8) | src[hilo_val]);
                    hilo_val += hilo_delta;
                }
                while (hilo_val != hilo_end);

                if (negative)
                    longlongval = unchecked((UInt64)(-(Int64)longlongval));
                return new BigDecimal(negative, longlongval, unchecked((sbyte)alignment));
            }

            Int64 hi = negative ? -1 : 0;
            // Index where the last 8 bytes begin.
            var hilolimit = hilo_end - hilo_delta * (8);
            do
            {
                hi = (long)(unchecked(((UInt64)hi << 8) | src[hilo_val]));
                hilo_val += hilo_delta;
            }
            while (hilo_val != hilolimit);
            UInt64 lo = 0;
            do
            {
                lo = unchecked((lo << 8) | src[hilo_val]);
                hilo_val += hilo_delta;
            }
            while (hilo_val != hilo_end);
            // 128-bit two's complement negation: with lo zero only hi is negated; otherwise lo is
            // negated and hi complemented, since the +1 is absorbed in lo.
            if (negative)
                if (lo == 0)
                    hi = unchecked(-hi);
                else
                {
                    lo = unchecked((UInt64)(-(Int64)lo));
                    hi = ~hi;
                }

            return new BigDecimal(negative, unchecked((UInt64)hi), lo, unchecked((sbyte)alignment));
        }

        /// <summary>
        /// Edited-field loaders hand the work to Edited. The Check variants pass true as the last
        /// flag, and the E variants use the EBCDIC entry point.
        /// </summary>
        public static BigDecimal LoadEdited(byte[] src, Int32 soff, Int32 slen,
                                        byte[] edesc, Int32 edoff, Int32 eflg,
                                        byte[] eds, Int32 edsoff, Int32 tdig,
                                        Int32 alignment, IObjectControl pgInstance)
        {
            return Edited.loadBigDecimal(src, soff, slen,
                                         edesc, edoff, eflg,
                                         eds, edsoff, alignment, false, pgInstance);
        }

        public static BigDecimal LoadCheckEdited(byte[] src, Int32 soff, Int32 slen,
                                        byte[] edesc, Int32 edoff, Int32 eflg,
                                        byte[] eds, Int32 edsoff, Int32 tdig,
                                        Int32 alignment, IObjectControl pgInstance)
        {
            return Edited.loadBigDecimal(src, soff, slen,
                                         edesc, edoff, eflg,
                                         eds, edsoff, alignment, true, pgInstance);
        }

        public static BigDecimal LoadEditedE(byte[] src, Int32 soff, Int32 slen,
                                        byte[] edesc, Int32 edoff, Int32 eflg,
                                        byte[] eds, Int32 edsoff, Int32 tdig,
                                        Int32 alignment, IObjectControl pgInstance)
        {
            return Edited.loadBigDecimalEbcdic(src, soff, slen,
                                         edesc, edoff, eflg,
                                         eds, edsoff, alignment, false, pgInstance);
        }

        public static BigDecimal LoadCheckEditedE(byte[] src, Int32 soff, Int32 slen,
                                        byte[] edesc, Int32 edoff, Int32 eflg,
                                        byte[] eds, Int32 edsoff, Int32 tdig,
                                        Int32 alignment, IObjectControl pgInstance)
        {
            return Edited.loadBigDecimalEbcdic(src, soff, slen,
                                         edesc, edoff, eflg,
                                         eds, edsoff, alignment, true, pgInstance);
        }

        /// <summary>
        /// External float layout: a sign byte, then mlen mantissa digits, with a decimal-point byte
        /// after mlen + alignment of them when flags has 4 set. Then come one byte that the loader
        /// skips, an exponent sign byte and explen exponent digits.
        /// </summary>
        public static BigDecimal LoadExternalFloat(byte[] src, Int32 soff,
                                        Int32 flags, Int32 mlen, Int32 explen,
                                        Int32 alignment)
        {
            return LoadExternalFloat(src, soff, flags, mlen, explen, alignment, Edited.ed_ascii);
        }

        public static BigDecimal LoadExternalFloatE(byte[] src, Int32 soff,
                                        Int32 flags, Int32 mlen, Int32 explen,
                                        Int32 alignment)
        {
            return LoadExternalFloat(src, soff, flags, mlen, explen, alignment, Edited.ed_ebcdic);
        }
        /// <summary>
        /// ed_chars[22] is the byte that marks a negative mantissa and a negative exponent.
        /// </summary>
        private static BigDecimal LoadExternalFloat(byte[] src, Int32 soff,
                                        Int32 flags, Int32 mlen, Int32 explen,
                                        Int32 alignment, byte[] ed_chars)
        {
            bool isNegative = src[soff++] == ed_chars[22];
            byte[] srcMantissa;
            Int32 offMantissa;
            if ((flags & 4) == 0)
            {
                srcMantissa = src;
                offMantissa = soff;
                soff += mlen;
            }
            else
            {
                // Copies the mantissa digits around the decimal-point byte into a contiguous
                // buffer.
                srcMantissa = new byte[mlen];
                offMantissa = 0;
                Int32 out1 = 0;
                Int32 limit2 = mlen + alignment;
                Int32 limit = mlen;
                while (limit2-- > 0)
                {
                    srcMantissa[out1++] = src[soff++];
                    limit--;
                }
                // Skips the decimal-point byte.
                soff++;
                while (limit-- > 0)
                {
                    srcMantissa[out1++] = src[soff++];
                }
            }
            // Display.load32bitI reads the exponent digits that follow the exponent sign byte.
            Int32 exp = Display.load32bitI(src, soff + 2, explen, false);
            if (src[soff + 1] == ed_chars[22]) exp = -exp;
            // The mantissa is a digit integer scaled by 10^alignment, so the exponent and the
            // alignment add.
            return LoadDisplay(srcMantissa, offMantissa, mlen, exp + alignment,
                               isNegative);
        }

        /// <summary>
        /// Comp2Solbenor fields hold one digit value per byte; LoadDisplay's &amp; 0xf reads them
        /// as they are.
        /// </summary>
        public static BigDecimal LoadComp2SolbenorU(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplay(src, soff, sdig, alignment, false);
        }

        /// <summary>
        /// Signed form: the sign byte follows the sdig digits.
        /// </summary>
        public static BigDecimal LoadComp2SolbenorS(byte[] src, Int32 soff, Int32 sdig, Int32 alignment)
        {
            return LoadDisplay(src, soff, sdig, alignment, src[soff + sdig] == C2SGN_NEG);
        }

        /// <summary>
        /// Writes the digits of places alignment + tdig - 1 down to alignment into tdig bytes at
        /// toff, each as zero_ch | digit, so zero_ch needs a zero low nibble as '0' and 0xF0 have.
        /// Digits above the field are dropped, and places without digits get zero_ch. Returns 0 for
        /// the error value (nothing written), 2 when the value is zero or lies wholly outside the
        /// field (all bytes zero_ch), and 1 otherwise; callers mark a sign only on 1. For 12.5 with
        /// tdig 5 and alignment -2, the digits written are 0,1,2,5,0.
        /// </summary>
        private Int32 StoreDisplay(byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment, byte zero_ch)
        {
            if (sizeError) return 0;
            if (isBinFloat) return ConvertFromFloat(d).StoreDisplay(tgt, toff, tdig, alignment, zero_ch);
            if (IsZero || exp <= alignment || exp - count >= alignment + tdig)
            {
                while (tdig != 0) tgt[toff + --tdig] = zero_ch;
                return 2;
            }
            // Pads the field's high places above the value's first digit.
            while (alignment + tdig > exp)
            {
                tgt[toff] = zero_ch;
                toff++;
                tdig--;
            }

            /* fraction part of the BigDecimal, in tdig positions */
            Int32 leftfraction = alignment + tdig - Math.Max(exp - count, alignment);
            // leftfraction is how many of the value's digits fall inside the field, and limit is
            // the index of the first of them. A positive limit drops higher digits: 1234 with tdig
            // 2 starts at index 2 and stores 34.
            Int32 limit = exp - (alignment + tdig);
            Int32 limit1 = limit + leftfraction;
            while (limit < limit1)
                tgt[toff++] = unchecked((byte)(zero_ch | dig[limit++]));
            // Places below the last digit get zero_ch.
            tdig -= leftfraction;
            while (tdig != 0)
            {
                tgt[toff] = zero_ch;
                toff++;
                tdig--;
            }
            return 1;
        }

        /// <summary>
        /// Stores the integer digits as sdig characters, left-justified in tlen bytes with space_ch
        /// padding. When sdig exceeds tlen, the digits are built in a scratch buffer and only the
        /// first tlen are copied.
        /// </summary>
        private static void StoreAlpha(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen, Int32 sdig,
                                    byte zero_ch, byte space_ch)
        {
            if (sdig > tlen)
            {
                byte[] temptgt = new byte[sdig];
                bd.StoreDisplay(temptgt, 0, sdig, 0, zero_ch);
                Buffer.BlockCopy(temptgt, 0, tgt, toff, tlen);
                return;
            }
            bd.StoreDisplay(tgt, toff, sdig, 0, zero_ch);
            Display.Fill(tgt, toff + sdig, tlen - sdig, space_ch);
        }

        /// <summary>
        /// Right-justified counterpart: the padding comes first, then the sdig digits at the end.
        /// </summary>
        private static void StoreAlphaJ(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen, Int32 sdig,
                                        byte zero_ch, byte space_ch)
        {
            if (sdig > tlen)
            {
                byte[] temptgt = new byte[sdig];
                bd.StoreDisplay(temptgt, 0, sdig, 0, zero_ch);
                Buffer.BlockCopy(temptgt, 0, tgt, toff, tlen);
                return;
            }
            Display.Fill(tgt, toff, tlen - sdig, space_ch);
            bd.StoreDisplay(tgt, toff + tlen - sdig, sdig, 0, zero_ch);
        }

        public static void StoreAlpha(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen, Int32 sdig)
        {
            StoreAlpha(bd, tgt, toff, tlen, sdig, (byte)'0', (byte)' ');
        }

        public static void StoreAlphaJ(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen, Int32 sdig)
        {
            StoreAlphaJ(bd, tgt, toff, tlen, sdig, (byte)'0', (byte)' ');
        }

        /// <summary>
        /// Unsigned: digits only.
        /// </summary>
        public static void StoreDisplayU(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            bd.StoreDisplay(tgt, toff, tdig, alignment, (byte)'0');
        }

        /// <summary>
        /// Sign-marking variants write ASCII digits. Only when StoreDisplay returns 1 for a
        /// negative value do they alter the last or first digit byte: |0x40 here (0x35 becomes
        /// 0x75), +0x10 in the Mbp forms (0x45) and -0x10 in the Realia forms (0x25). Zero is never
        /// marked.
        /// </summary>
        public static void StoreDisplayTI(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30) == 1 && bd.isNegative)
                tgt[toff + tdig - 1] |= 0x40;
        }

        public static void StoreDisplayTIMbp(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30) == 1 && bd.isNegative)
                tgt[toff + tdig - 1] += 0x10;
        }

        public static void StoreDisplayTIRealia(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30) == 1 && bd.isNegative)
                tgt[toff + tdig - 1] -= 0x10;
        }

        public static void StoreDisplayLI(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30) == 1 && bd.isNegative)
                tgt[toff] |= 0x40;
        }

        public static void StoreDisplayLIRealia(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30) == 1 && bd.isNegative)
                tgt[toff] -= 0x10;
        }

        public static void StoreDisplayLIMbp(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30) == 1 && bd.isNegative)
                tgt[toff] += 0x10;
        }

        /// <summary>
        /// Writes a separate sign byte after the digits, '+' also for zero; nothing is written for
        /// the error value.
        /// </summary>
        public static void StoreDisplayTS(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            int code = bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30);
            if (code == 0) return;
            tgt[toff + tdig] = (code == 1 && bd.isNegative) ? (byte)'-' : (byte)'+';
        }

        /// <summary>
        /// Separate sign byte before the digits, which start at toff + 1.
        /// </summary>
        public static void StoreDisplayLS(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            int code = bd.StoreDisplay(tgt, toff + 1, tdig, alignment, 0x30);
            if (code == 0) return;
            tgt[toff] = (code == 1 && bd.isNegative) ? (byte)'-' : (byte)'+';
        }

        /// <summary>
        /// Edits text into a numeric-edited field through MoveStringToAlpha, NumVal and
        /// StoreEdited.
        /// </summary>
        public static void StoreEdited(byte[] tgt, Int32 toff, Int32 tlen, string src,
                                        IObjectControl pgInstance,
                                        byte[] edesc, Int32 edoff, Int32 eflg,
                                        byte[] eds, Int32 edsoff, Int32 tdig, Int32 alignment)
        {
            StoreEdited(tgt, toff, tlen, src, pgInstance, edesc, edoff, eflg, eds, edsoff, tdig, alignment, false);
        }

        public static void StoreEditedE(byte[] tgt, Int32 toff, Int32 tlen, string src,
                                        IObjectControl pgInstance,
                                        byte[] edesc, Int32 edoff, Int32 eflg,
                                        byte[] eds, Int32 edsoff, Int32 tdig, Int32 alignment)
        {
            StoreEdited(tgt, toff, tlen, src, pgInstance, edesc, edoff, eflg, eds, edsoff, tdig, alignment, true);
        }

        private static void StoreEdited(byte[] tgt, Int32 toff, Int32 tlen, string src,
                                        IObjectControl pgInstance,
                                        byte[] edesc, Int32 edoff, Int32 eflg,
                                        byte[] eds, Int32 edsoff, Int32 tdig, Int32 alignment, Boolean isEbcdic)
        {
            // The target first receives the text and then serves as the source that NumVal
            // reparses. NumVal finishes before the edit overwrites those same bytes.
            Helper.MoveStringToAlpha(tgt, toff, tlen, src, pgInstance);
            StoreEdited(NumVal(tgt, toff, tlen, eds, edsoff), tgt, toff, tlen, edesc, edoff,
                        eflg, eds, edsoff, tdig, alignment, isEbcdic);
        }

        public static void StoreEdited(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen,
                                       byte[] edesc, Int32 edoff, Int32 eflg,
                                       byte[] eds, Int32 edsoff, Int32 tdig, Int32 alignment)
        {
            StoreEdited(bd, tgt, toff, tlen, edesc, edoff, eflg, eds, edsoff, tdig, alignment, false);
        }

        public static void StoreEditedE(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen,
                                       byte[] edesc, Int32 edoff, Int32 eflg,
                                       byte[] eds, Int32 edsoff, Int32 tdig, Int32 alignment)
        {
            StoreEdited(bd, tgt, toff, tlen, edesc, edoff, eflg, eds, edsoff, tdig, alignment, true);
        }

        /// <summary>
        /// Renders the value as tdig display digits behind one leading zero byte (edbasis[3]) and
        /// hands them to Edited.storeNumericEdited. When the stored digits are non-zero, eflg also
        /// receives one of two flag constants, chosen by the sign. The low 8 bits of eflg are
        /// passed separately as esize.
        /// </summary>
        private static void StoreEdited(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen,
                                       byte[] edesc, Int32 edoff, Int32 eflg,
                                       byte[] eds, Int32 edsoff, Int32 tdig, Int32 alignment, Boolean isEbcdic)
        {
            if (bd.sizeError) return;
            if (bd.isBinFloat) bd = ConvertFromFloat(bd.d);
            byte[] dig = new byte[tdig + 1];
            Int32 exit;
            Int32 esize = eflg & 255;
            byte[] edbasis = isEbcdic ? Edited.ed_ebcdic : Edited.ed_ascii;

            // A size error has already returned, so tpos is 1 or 2 here.
            Int32 tpos = bd.StoreDisplay(dig, 1, tdig, alignment, isEbcdic ? (byte)0xF0 : (byte)'0');
            dig[0] = edbasis[3];
            exit = tpos != 2 ? bd.isNegative ? 196672 : 65536 : 0;
            eflg |= exit;
            Edited.storeNumericEdited(edesc, edoff, dig, 0, tdig + 1, tgt, toff, tlen, esize, eflg, eds, edsoff, edbasis);
        }

        /// <summary>
        /// EBCDIC versions of StoreAlpha, with 0xF0 and 0x40 as the zero and space characters.
        /// </summary>
        public static void StoreAlphaE(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen, Int32 sdig)
        {
            StoreAlpha(bd, tgt, toff, tlen, sdig, (byte)'\xF0', (byte)'\x40');
        }

        public static void StoreAlphaEJ(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen, Int32 sdig)
        {
            StoreAlphaJ(bd, tgt, toff, tlen, sdig, (byte)'\xF0', (byte)'\x40');
        }

        public static void StoreDisplayUE(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            bd.StoreDisplay(tgt, toff, tdig, alignment, (byte)'\xf0');
        }

        /// <summary>
        /// EBCDIC digits are 0xF0 to 0xF9. The XOR turns the high nibble of the marked byte into
        /// 0xD for a negative value (0xF5 becomes 0xD5) and into 0xC otherwise, zero included
        /// (0xC5).
        /// </summary>
        public static void StoreDisplayTIE(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            int code = bd.StoreDisplay(tgt, toff, tdig, alignment, (byte)'\xf0');
            if (code == 0) return;
            tgt[toff + tdig - 1] ^= (code == 1 && bd.isNegative) ? (byte)0x20 : (byte)0x30;
        }

        public static void StoreDisplayLIE(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            int code = bd.StoreDisplay(tgt, toff, tdig, alignment, (byte)'\xf0');
            if (code == 0) return;
            tgt[toff] ^= (code == 1 && bd.isNegative) ? (byte)0x20 : (byte)0x30;
        }

        /// <summary>
        /// Separate sign bytes '`' (0x60) and 'N' (0x4E), the same EBCDIC minus and plus codes the
        /// NUMVAL scanners accept.
        /// </summary>
        public static void StoreDisplayTSE(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            Int32 code = bd.StoreDisplay(tgt, toff, tdig, alignment, (byte)'\xf0');
            if (code == 0) return;
            tgt[toff + tdig] = ((code == 1) && bd.isNegative) ? (byte)'`' : (byte)'N';
        }

        public static void StoreDisplayLSE(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            Int32 code = bd.StoreDisplay(tgt, toff + 1, tdig, alignment, (byte)'\xf0');
            if (code == 0) return;
            tgt[toff] = (code == 1 && bd.isNegative) ? (byte)'`' : (byte)'N';
        }

        /// <summary>
        /// Marks only negative values; positive values and zero keep the 0xF high nibble.
        /// </summary>
        public static void StoreDisplayTIEA(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, (byte)'\xf0') == 1 && bd.isNegative)
                tgt[toff + tdig - 1] ^= 0x20;
        }

        public static void StoreDisplayLIEA(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, (byte)'\xf0') == 1 && bd.isNegative)
                tgt[toff] ^= 0x20;
        }

        /// <summary>
        /// Replaces the marked byte with the Display.hollneg or Display.hollpos entry for its digit
        /// (byte ^ 0x30 gives 0 to 9); zero uses hollpos.
        /// </summary>
        public static void StoreDisplayTH(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            int code = bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30);
            if (code == 0) return;
            tgt[toff + tdig - 1] = (byte)(((code == 1 && bd.isNegative) ? Display.hollneg
                                           : Display.hollpos)[tgt[toff + tdig - 1] ^ 0x30]);
        }

        public static void StoreDisplayLH(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            int code = bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30);
            if (code == 0) return;
            tgt[toff] = (byte)(((code == 1 && bd.isNegative) ? Display.hollneg
                                 : Display.hollpos)[tgt[toff] ^ 0x30]);
        }

        /// <summary>
        /// Replaces the byte only for a negative non-zero value.
        /// </summary>
        public static void StoreDisplayTHA(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30) == 1 && bd.isNegative)
                tgt[toff + tdig - 1] = Display.hollneg[tgt[toff + tdig - 1] ^ 0x30];
        }

        public static void StoreDisplayLHA(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StoreDisplay(tgt, toff, tdig, alignment, 0x30) == 1 && bd.isNegative)
                tgt[toff] = Display.hollneg[tgt[toff] ^ 0x30];
        }

        /// <summary>
        /// Packs the digits of places alignment + tdig - 1 down to alignment into nibbles, starting
        /// at the low nibble of tgt[toff] when nybble is 1. The bytes the field occupies are zeroed
        /// first, so callers can OR a sign into the low nibble of byte toff + tdig / 2. Returns 0
        /// (target untouched) for the error value, 2 for a zero or out-of-field value and 1
        /// otherwise.
        /// </summary>
        private Int32 StorePacked(byte[] tgt, Int32 toff, Int32 nybble, Int32 tdig, Int32 alignment)
        {
            if (sizeError) return 0;
            if (isBinFloat) return ConvertFromFloat(d).StorePacked(tgt, toff, nybble, tdig, alignment);
            Int32 leftfraction, limit;
            Int32 endoff = toff + ((tdig + nybble + 1) >> 1);
            while (endoff != toff) tgt[--endoff] = 0;
            if (count == 0 || exp <= alignment || exp - count >= alignment + tdig) return 2;

            // The field is wider than the integer part, so the adj leading places are skipped by
            // moving toff and nybble forward adj nibbles.
            if (alignment + tdig > exp)
            {
                Int32 adj = alignment + tdig - exp;
                tdig -= adj;
                toff += (adj + nybble) >> 1;
                nybble = (adj + nybble) & 1;
            }
            // As in StoreDisplay: leftfraction digits fall inside the field, starting at index
            // limit.
            leftfraction = alignment + tdig - Math.Max(exp - count, alignment);
            limit = exp - (alignment + tdig);
            // Odd start: the first digit goes into the low nibble of its byte, and the high nibble
            // stays zero.
            if (nybble != 0)
            {
                tgt[toff++] = dig[limit++];
                leftfraction--;
            }
            while (leftfraction > 1)
            {
                tgt[toff++] = unchecked((byte)((dig[limit] << 4) + dig[limit + 1]));
                limit += 2;
                leftfraction -= 2;
            }
            // A single remaining digit takes a high nibble; the low nibble is left for the sign or
            // stays zero.
            if (leftfraction != 0) tgt[toff] = unchecked((byte)(dig[limit] << 4));
            return 1;
        }

        /// <summary>
        /// Packed stores with a sign nibble in the low half of byte toff + tdig / 2. The nibble is
        /// F for this form, C for Vax, C or D for the signed form, B or D for Ncr and F or D for
        /// SA. Zero always gets the positive nibble.
        /// </summary>
        public static void StoreComp3U(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StorePacked(tgt, toff, (tdig & 1) ^ 1, tdig, alignment) != 0)
                tgt[toff + (tdig >> 1)] |= 0x0f;
        }

        public static void StoreComp3UVax(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            if (bd.StorePacked(tgt, toff, (tdig & 1) ^ 1, tdig, alignment) != 0)
                tgt[toff + (tdig >> 1)] |= 0xc;
        }

        /// <summary>
        /// For -12.3 with tdig 4 and alignment -2, nybble is 1 and the bytes become 01 23 00; ORing
        /// 0D into byte 2 gives 01 23 0D.
        /// </summary>
        public static void StoreComp3S(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            Int32 code = bd.StorePacked(tgt, toff, (tdig & 1) ^ 1, tdig, alignment);
            if (code == 0) return;
            tgt[toff + (tdig >> 1)] |= (code == 1 && bd.isNegative) ? (byte)0x0d : (byte)0x0c;
        }

        public static void StoreComp3SNcr(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            Int32 code = bd.StorePacked(tgt, toff, (tdig & 1) ^ 1, tdig, alignment);
            if (code == 0) return;
            tgt[toff + (tdig >> 1)] |= (code == 1 && bd.isNegative) ? (byte)0x0d : (byte)0x0b;
        }

        public static void StoreComp3SA(BigDecimal bd, byte[] tgt, int toff, int tdig, int alignment)
        {
            Int32 code = bd.StorePacked(tgt, toff, (tdig & 1) ^ 1, tdig, alignment);
            if (code == 0) return;
            tgt[toff + (tdig >> 1)] |= (code == 1 && bd.isNegative) ? (byte)0x0d : (byte)0x0f;
        }

        /// <summary>
        /// No sign nibble; an odd digit count starts at the low nibble of the first byte.
        /// </summary>
        public static void StoreComp6(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tdig, Int32 alignment)
        {
            bd.StorePacked(tgt, toff, tdig & 1, tdig, alignment);
        }

        /// <summary>
        /// Writes the value in units of 10^alignment as a tlen-byte integer, two's complement when
        /// signed, using only the lowest tdig digits (0 keeps all). With hilo true the least
        /// significant byte goes at the end. Fields up to 4 bytes use Int32 arithmetic, up to 8
        /// bytes Int64, and longer ones the 128-bit pair.
        /// </summary>
        private void StoreBinary(byte[] tgt, Int32 toff, Int32 tlen, Int32 tdig, Int32 alignment,
                                   bool signed, bool hilo)
        {
            if (sizeError) return;
            if (isBinFloat)
            {
                ConvertFromFloat(d).StoreBinary(tgt, toff, tlen, tdig, alignment, signed, hilo);
                return;
            }
            // Zero, or a value wholly below the lowest place, stores all zero bytes.
            if (count == 0 || exp <= alignment)
            {
                do
                {
                    tgt[toff + --tlen] = 0;
                }
                while (tlen != 0);
                return;
            }
            int hilo_i, hilo_end, hilo_incr;
            if (hilo)
            {
                hilo_i = toff + tlen - 1;
                hilo_end = toff - 1;
                hilo_incr = -1;
            }
            else
            {
                hilo_i = toff;
                hilo_end = toff + tlen;
                hilo_incr = 1;
            }
            if (tlen <= 4)
            {
                Int32 int4val = unchecked((Int32)(getUIntvalue(alignment, tdig)));
                if (signed && isNegative) int4val = -int4val;
                do
                {
                    tgt[hilo_i] = unchecked((byte)int4val);
                    // The arithmetic shift keeps sign bytes for negative values in wider fields.
                    int4val = int4val >> 8;
                    hilo_i += hilo_incr;
                }
                while (hilo_i != hilo_end);
                return;
            }
            if (tlen <= 8)
            {
                Int64 longlongval = unchecked((Int64)getULongvalue(alignment, tdig));
                if (signed && isNegative) longlongval = -longlongval;
                do
                {
                    tgt[hilo_i] = unchecked((byte)longlongval);
                    longlongval = longlongval >> 8;
                    hilo_i += hilo_incr;
                }
                while (hilo_i != hilo_end);
                return;
            }
            UInt64 longlongPval, longlongQval;
            getULongLongvalue(alignment, tdig, out longlongPval, out longlongQval);
            // 128-bit negation as in LoadBinary.
            if (signed && isNegative)
            {
                if (longlongQval == 0)
                {
                    longlongPval = unchecked((UInt64)(-unchecked((Int64)(longlongPval))));
                }
                else
                {
                    longlongQval = unchecked((UInt64)(-unchecked((Int64)(longlongQval))));
                    longlongPval = unchecked(~longlongPval);
                }
            }
            // Shifts the 128-bit pair right by one byte for each output byte.
            do
            {
                tgt[hilo_i] = unchecked((byte)longlongQval);
                hilo_i += hilo_incr;
                longlongQval = (longlongQval >> 8) | (longlongPval << 56);
                longlongPval >>= 8;
            }
            while (hilo_i != hilo_end);
        }

        /// <summary>
        /// The Comp5 forms follow host order through isCobolOrder; the CompX forms always put the
        /// most significant byte first.
        /// </summary>
        public static void StoreComp5U(BigDecimal bd, byte[] tgt, int toff, int tlen, int tdig, int alignment)
        {
            bd.StoreBinary(tgt, toff, tlen, tdig, alignment, false, isCobolOrder);
        }

        public static void StoreComp5S(BigDecimal bd, byte[] tgt, int toff, int tlen, int tdig, int alignment)
        {
            bd.StoreBinary(tgt, toff, tlen, tdig, alignment, true, isCobolOrder);
        }

        public static void StoreCompXU(BigDecimal bd, byte[] tgt, int toff, int tlen, int tdig, int alignment)
        {
            bd.StoreBinary(tgt, toff, tlen, tdig, alignment, false, true);
        }

        public static void StoreCompXS(BigDecimal bd, byte[] tgt, int toff, int tlen, int tdig, int alignment)
        {
            bd.StoreBinary(tgt, toff, tlen, tdig, alignment, true, true);
        }

        /// <summary>
        /// decpt is the decimal-point byte; the overloads without it use '.' for ASCII and 'K' for
        /// EBCDIC.
        /// </summary>
        public static void StoreExternalFloat(BigDecimal bd, byte[] tgt, Int32 toff,
                                                Int32 flags, Int32 mlen, Int32 explen, Int32 alignment,
                                               byte decpt)
        {
            StoreExternalFloat(bd, tgt, toff, flags, mlen, explen, alignment, decpt, Edited.ed_ascii);
        }

        public static void StoreExternalFloatE(BigDecimal bd, byte[] tgt, Int32 toff,
                                                Int32 flags, Int32 mlen, Int32 explen, Int32 alignment,
                                               byte decpt)
        {
            StoreExternalFloat(bd, tgt, toff, flags, mlen, explen, alignment, decpt, Edited.ed_ebcdic);
        }

        public static void StoreExternalFloat(BigDecimal bd, byte[] tgt, Int32 toff,
                                                Int32 flags, Int32 mlen, Int32 explen, Int32 alignment)
        {
            StoreExternalFloat(bd, tgt, toff, flags, mlen, explen, alignment, (byte)'.', Edited.ed_ascii);
        }

        public static void StoreExternalFloatE(BigDecimal bd, byte[] tgt, Int32 toff,
                                                Int32 flags, Int32 mlen, Int32 explen, Int32 alignment)
        {
            StoreExternalFloat(bd, tgt, toff, flags, mlen, explen, alignment, (byte)'K', Edited.ed_ebcdic);
        }

        /// <summary>
        /// Writes the layout LoadExternalFloat reads, starting with a sign byte: ed_chars[22] when
        /// negative, else ed_chars[0] or ed_chars[2] by flags &amp; 1. Next come the first mlen
        /// significant digits, truncated, with a decimal-point byte after mlen + alignment of them
        /// when flags &amp; 4. Then ed_chars[17], an exponent sign byte chosen the same way by
        /// flags &amp; 2, and explen exponent digits. The exponent makes mantissa × 10^alignment ×
        /// 10^exp the value: 12.5 with mlen 4 and alignment -2 gives 1250 and exponent 0, written
        /// as 12.50 with flags 4.
        /// </summary>
        private static void StoreExternalFloat(BigDecimal bd, byte[] tgt, Int32 toff,
                                                Int32 flags, Int32 mlen, Int32 explen,
                                                Int32 alignment, byte decpt, byte[] ed_chars)
        {
            if (bd.sizeError) return;
            if (bd.isBinFloat) bd = ConvertFromFloat(bd.d);
            tgt[toff++] = ed_chars[bd.isNegative ? 22 : (flags & 1) == 0 ? 0 : 2];
            if ((flags & 4) == 0)
            {
                // Alignment bd.exp - mlen makes the field start at the value's first digit.
                bd.StoreDisplay(tgt, toff, mlen, bd.exp - mlen, ed_chars[3]);
                toff += mlen;
            }
            else
            {
                byte[] srcMantissa = new byte[mlen];
                // Digits before the point; 0 when alignment is below -mlen.
                Int32 leftPart = Math.Max(mlen + alignment, 0);
                Int32 rightPart = mlen - leftPart;
                bd.StoreDisplay(srcMantissa, 0, mlen, bd.exp - mlen, ed_chars[3]);
                Buffer.BlockCopy(srcMantissa, 0, tgt, toff, leftPart);
                tgt[toff + leftPart] = decpt;
                Buffer.BlockCopy(srcMantissa, leftPart, tgt, toff + leftPart + 1, rightPart);
                toff += mlen + 1;
            }
            // Zero has exp 0 and gets exponent 0.
            Int32 exp = bd.IsZero ? 0 : bd.exp - mlen - alignment;
            tgt[toff++] = ed_chars[17];
            tgt[toff++] = ed_chars[exp < 0 ? 22 : (flags & 2) == 0 ? 0 : 2];
            Display.store32bitI(exp, tgt, toff, explen, ed_chars[3]);
        }

        /// <summary>
        /// Writes digits as raw 0 to 9 bytes right-aligned in tlen bytes. Zero bytes fill the exp -
        /// count implied places after an integer's digits and every place in front of the digits.
        /// </summary>
        public static void StoreComp2SolbenorU(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen, Int32 alignment)
        {
            if (bd.isBinFloat) bd = ConvertFromFloat(bd.d);
            Int32 limit = bd.exp - bd.count;
            if (limit > tlen) limit = tlen;
            while (--limit >= 0) tgt[toff + --tlen] = 0;
            if (bd.count != 0)
                Buffer.BlockCopy(bd.dig, 0, tgt, toff + tlen - bd.count, bd.count);
            tlen -= bd.count;
            while (--tlen >= 0) tgt[toff + tlen] = 0;
        }

        /// <summary>
        /// Adds a sign byte at toff + tlen, after the field, from the C2SGN constants; the Solbenor
        /// variant uses C2SGN_SOLBENOR_POS for positive.
        /// </summary>
        public static void StoreComp2SolbenorS(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen, Int32 alignment)
        {
            StoreComp2SolbenorU(bd, tgt, toff, tlen, alignment);
            if (bd.isNegative)
                tgt[toff + tlen] = C2SGN_NEG;
            else
                tgt[toff + tlen] = C2SGN_POS;
        }

        public static void StoreComp2SolbenorSSolbenor(BigDecimal bd, byte[] tgt, Int32 toff, Int32 tlen, Int32 alignment)
        {
            StoreComp2SolbenorU(bd, tgt, toff, tlen, alignment);
            if (bd.isNegative)
                tgt[toff + tlen] = C2SGN_NEG;
            else
                tgt[toff + tlen] = C2SGN_SOLBENOR_POS;
        }

        /// <summary>
        /// Raises bd1 to bd2. Errors pass through, and a binary operand or an exponent of 10^19 or
        /// more (exp 20 or more) uses Math.Pow. Base 0 gives 0 for a positive exponent and the
        /// error value otherwise, and exponent 0 gives 1. Integer exponents go to Power, and a
        /// negative base with a fractional exponent is an error. Other cases compute bd1^int(bd2) ×
        /// antilog(frac(bd2) × log(bd1)) in alldigit mode and keep 38 significant digits.
        /// </summary>
        public static BigDecimal Exponentiate(BigDecimal bd1, BigDecimal bd2)
        {
            if (bd1.sizeError) return bd1;
            if (bd2.sizeError) return bd2;
            if (bd1.isBinFloat || bd2.isBinFloat || bd2.exp >= 20)
                return new BigDecimal(Math.Pow(GetDouble(bd1), GetDouble(bd2)));
            // Base 1 or exponent 1 returns the base unchanged.
            if ((Compare(bd1, one) == 0) || (Compare(bd2, one) == 0)) return bd1;
            if (bd1.count == 0) return new BigDecimal(bd2.isNegative || bd2.count == 0);
            if (bd2.count == 0) return one;
            if (bd2.exp - bd2.count >= 0) return Power(bd1, bd2);
            if (bd1.isNegative) return new BigDecimal(true);
            BigDecimal intpart = Power(bd1, IntegerPart(bd2));
            BigDecimal fracpart = AntiLog(Multiply(Fraction(bd2), Log(bd1), mode_t.alldigit));
            BigDecimal unrounded = Multiply(intpart, fracpart, mode_t.alldigit);
            return Round(unrounded, unrounded.exp - 38);
        }

        /// <summary>
        /// Square-and-multiply on the integer magnitude of bd2, low bit first. For 5 (binary 101),
        /// factor runs x, x^2, x^4 while result takes x and then x × x^4 = x^5. A negative exponent
        /// takes the reciprocal at full Divide precision, and the exponent must fit in a UInt64.
        /// </summary>
        private static BigDecimal Power(BigDecimal bd1, BigDecimal bd2)
        {
            if (bd2.IsZero) return one;
            UInt64 pow = bd2.getULongvalue(0, 0);
            BigDecimal result = one;
            BigDecimal factor = bd1;
            for (; ; )
            {
                uint lowbit = (uint)pow & 1;
                pow >>= 1;
                if (lowbit != 0)
                {
                    result = Multiply(result, factor, mode_t.alldigit);
                    if (pow == 0) break;
                }
                factor = Multiply(factor, factor, mode_t.alldigit);
            }
            if (bd2.isNegative) result = Divide(one, result);
            return result;
        }

        /// <summary>
        /// Computes the log by writing bd as m × 10^exp with 0.1 ≤ m &lt; 1 and adding exp ×
        /// LogTen. m is then doubled until it reaches twothirds, adding LogHalf each time. Finally
        /// the method sums 2 × Σ z^(2n+1)/(2n+1) with z = (m - 1)/(m + 1). After the doubling m
        /// lies below 4/3, so |z| is at most about 1/5 and the series converges quickly.
        /// </summary>
        private static BigDecimal Log(BigDecimal bd)
        {
            // Same digits with exp 0; the array is shared, not copied.
            BigDecimal pos = new BigDecimal(bd.isNegative, bd.count, bd.dig, 0);
            BigDecimal add = Product(LogTen, bd.exp);
            while (Compare(pos, twothirds) < 0)
            {
                pos = Product(pos, 2);
                add = Add(add, LogHalf, mode_t.alldigit);
            }
            // m became exactly 1, whose log is 0.
            if (Compare(pos, one) == 0) return add;

            BigDecimal numer = Subtract(pos, one);
            BigDecimal denom = Add(pos, one);
            BigDecimal pow = numer;
            BigDecimal powsq = Multiply(numer, numer, mode_t.alldigit);
            BigDecimal facpow = denom;
            BigDecimal facpowsq = Multiply(denom, denom, mode_t.alldigit);
            BigDecimal logpos = new BigDecimal();
            for (Int32 n = 0; ; n++)
            {
                // Quotient at full precision (alignment Int32.MinValue), rounded, without a
                // remainder.
                BigDecimal term = DivideRemainder(pow, Product(facpow, 2 * n + 1),
                                                  System.Int32.MinValue, false, true).quot;
                logpos = Add(logpos, term, mode_t.alldigit);
                // Stops once a term falls below 10^-44, past the alldigit precision.
                if (term.exp <= -44) break;
                pow = Multiply(pow, powsq, mode_t.alldigit);
                facpow = Multiply(facpow, facpowsq, mode_t.alldigit);
            }
            logpos = Product(logpos, 2);
            logpos = Add(logpos, add, mode_t.alldigit);
            return logpos;
        }

        /// <summary>
        /// Exponential: splits n into the nearest integer k and x = n - k with |x| ≤ 0.5. It sums
        /// the series for e^x two terms at a time, then multiplies by Intrinsic.E() raised to k.
        /// Each term is x^(2j) × (2j + 1 + x) / (2j + 1)!, the sum of x^(2j)/(2j)! and
        /// x^(2j+1)/(2j+1)!, so for j = 1 it is (x + 3) × x^2 / 6.
        /// </summary>
        private static BigDecimal AntiLog(BigDecimal n)
        {
            BigDecimal nint = Round(n, 0);
            BigDecimal x = Subtract(n, nint);
            BigDecimal xsq = Multiply(x, x, mode_t.alldigit);
            BigDecimal num = Add(x, one);
            BigDecimal pow = one;
            BigDecimal fac = one;
            BigDecimal term = num;
            BigDecimal antilog = term;
            // num steps through x + 3, x + 5, ..., and pow through x^2, x^4, .... fac steps
            // through 3!, 5!, ... by multiplying by (n1 + 1) × n1.
            for (Int32 n1 = 2; ; n1 += 2)
            {
                num = Add(num, two);
                pow = Multiply(pow, xsq);
                fac = Product(fac, (n1 + 1) * n1);
                term = DivideRemainder(Multiply(num, pow, mode_t.alldigit), fac, Int32.MinValue, false, true).quot;
                antilog = Sum(antilog, term, mode_t.alldigit);
                // Stops at a zero term or at one below 10^-44.
                if (term.count == 0 || term.exp < -44) break;
            }
            return Multiply(antilog, Power(Intrinsic.E(), nint));
        }

        /// <summary>
        /// Public arithmetic works in sigmax mode: results keep at most DR_SIGMAX significant
        /// digits, cut without rounding.
        /// </summary>
        public static BigDecimal Add(BigDecimal bd1, BigDecimal bd2)
        {
            return Add(bd1, bd2, mode_t.sigmax);
        }

        /// <summary>
        /// Dispatches on sign: equal signs add magnitudes in Sum and different signs subtract them
        /// in Diff, and the result starts from bd1's sign. A binary operand turns the operation
        /// into double arithmetic.
        /// </summary>
        private static BigDecimal Add(BigDecimal bd1, BigDecimal bd2, mode_t mode)
        {
            if (bd1.sizeError) return bd1;
            if (bd2.sizeError) return bd2;
            if (bd1.isBinFloat || bd2.isBinFloat) return new BigDecimal(bd1.Double + bd2.Double);
            if (bd1.IsZero) return bd2;
            if (bd2.IsZero) return bd1;
            if (bd1.isNegative != bd2.isNegative) return Diff(bd1, bd2, mode);
            return Sum(bd1, bd2, mode);
        }

        public static BigDecimal Subtract(BigDecimal bd1, BigDecimal bd2)
        {
            return Subtract(bd1, bd2, mode_t.sigmax);
        }

        private static BigDecimal Subtract(BigDecimal bd1, BigDecimal bd2, mode_t mode)
        {
            if (bd1.sizeError) return bd1;
            if (bd2.sizeError) return bd2;
            if (bd1.isBinFloat || bd2.isBinFloat) return new BigDecimal(bd1.Double - bd2.Double);
            if (bd2.IsZero) return bd1;
            // 0 - b is -b.
            if (bd1.IsZero) return Negate(bd2);
            // a - b with opposite signs is |a| + |b| with a's sign; with equal signs Diff
            // subtracts the magnitudes.
            if (bd1.isNegative != bd2.isNegative) return Sum(bd1, bd2, mode);
            return Diff(bd1, bd2, mode);
        }

        /// <summary>
        /// Adds magnitudes and gives the result bd1's sign. Operands are ordered so that bd2 has
        /// the higher lowest digit, and bd1's digits below bd2's end are copied unchanged. The
        /// overlap is added column by column with carry, the carry runs on through the higher
        /// digits of the operand with the larger exp, and a final carry prepends a 1. For 0.75 +
        /// 9.5, 5 is copied; 7 + 5 = 12 leaves 2 with carry 1, and 9 + 1 = 10 leaves 0 with carry
        /// 1. The result is digits 1,0,2,5 with exp 2 (10.25).
        /// </summary>
        private static BigDecimal Sum(BigDecimal bd1, BigDecimal bd2, mode_t mode)
        {
            bool resultIsNegative = bd1.isNegative;
            Int32 count;
            /* Start by ensuring abs(bd2) is the tail end of things. */
            Int32 over = bd2.exp - bd2.count - (bd1.exp - bd1.count);
            if (over < 0)
            {
                BigDecimal temp = bd1;
                bd1 = bd2;
                bd2 = temp;
                over = -over;
            }

            // bd1's first digit lies NDIG or more places below bd2's, so bd1 cannot show in the
            // result and bd2 is returned with the result's sign.
            if (bd2.exp - bd1.exp >= NDIG)
            {
                if (resultIsNegative != bd2.isNegative) return Negate(bd2);
                return bd2;
            }
            byte[] resarr;
            // No overlap: bd2 ends at or above bd1's first place, so the digits are laid side by
            // side with zeros between them. bd1's tail is cut to keep at most NDIG digits, and
            // 1200 + 0.5 gives 1,2,0,0,5 with exp 4.
            if (bd2.exp - bd2.count >= bd1.exp)
            {
                Int32 count2 = bd1.count;
                if (bd2.exp - bd1.exp + bd1.count > NDIG)
                {
                    count2 = NDIG + bd1.exp - bd2.exp;
                    while (bd1.dig[count2 - 1] == 0) count2--;
                }
                count = bd2.exp - bd1.exp + count2;

                resarr = new byte[count];
                Buffer.BlockCopy(bd1.dig, 0, resarr, count - count2, count2);
                Buffer.BlockCopy(bd2.dig, 0, resarr, 0, bd2.count);
                return new BigDecimal(resultIsNegative, count, resarr, bd2.exp);
            }

            Int32 exp;
            Int32 this_exp = bd1.exp - bd2.exp;
            byte[] expnt;
            if (this_exp >= 0)
            {
                exp = bd1.exp;
                expnt = bd1.dig;
            }
            else
            {
                this_exp = -this_exp;
                exp = bd2.exp;
                expnt = bd2.dig;
            }
            // Places from the higher first digit down to bd1's last digit; resarr has one extra
            // slot for a final carry.
            count = exp - (bd1.exp - bd1.count);
            resarr = new byte[count + 1];
            // over is the number of bd1's digits below bd2's last one.
            Buffer.BlockCopy(bd1.dig, bd1.count - over, resarr, count - over, over);
            byte carry = 0;
            Int32 offi = count - this_exp - over;
            do
            {
                offi--;
                byte sum = unchecked((byte)
                      (bd1.dig[this_exp - exp + bd1.exp + offi] + bd2.dig[this_exp - exp + bd2.exp + offi] + carry));
                if (sum < 10)
                    carry = 0;
                else
                {
                    carry = 1;
                    sum = unchecked((byte)(sum - 10));
                }
                resarr[this_exp + offi] = sum;
            }
            while (offi != 0);
            while (this_exp != 0)
            {
                byte sum = unchecked((byte)(expnt[this_exp -= 1] + carry));
                if (sum < 10)
                    carry = 0;
                else
                {
                    carry = 1;
                    sum = 0;
                }
                resarr[this_exp] = sum;
            }
            if (carry != 0)
            {
                Buffer.BlockCopy(resarr, 0, resarr, 1, count);
                exp += 1;
                count += 1;
                resarr[0] = 1;
            }
            // Caps by mode without rounding, then trims trailing zeros.
            count = Math.Min(count, ((mode == mode_t.sigmax) ? DR_SIGMAX : NDIG));
            while (resarr[count - 1] == 0) count--;
            return new BigDecimal(resultIsNegative, count, resarr, exp);
        }

        /// <summary>
        /// Subtracts |bd2| from |bd1| and gives the result bd1's sign, flipped when bd2 turns out
        /// larger. Operands are swapped by exp and first digit only. If the magnitudes are still in
        /// the wrong order, the subtraction ends with a borrow, and the ten's complement of the
        /// result with a flipped sign gives the right answer. For 1 - 0.25, bd2's digits below
        /// bd1's end become 10 - 5 = 5 and 9 - 2 = 7 with a borrow, and 1 - 1 = 0 above them.
        /// Stripping the leading zero leaves 7,5 with exp 0.
        /// </summary>
        private static BigDecimal Diff(BigDecimal bd1, BigDecimal bd2, mode_t mode)
        {
            bool this_isNegative = bd1.isNegative;
            /* Ensure that abs(bd2) <= abs(bd1) */
            if (bd2.exp > bd1.exp ||
                 (bd2.exp == bd1.exp && bd2.dig[0] > bd1.dig[0]))
            {
                BigDecimal temp = bd2;
                bd2 = bd1;
                bd1 = temp;
                this_isNegative = !this_isNegative;
            }

            Int32 bd1lexp = bd1.exp - bd1.count;
            // ext1 is how far bd2's last place lies above bd1's. A negative value means bd2
            // reaches further down, and the result needs -ext1 extra places.
            Int32 ext1 = bd2.exp - bd2.count - bd1lexp;
            Int32 count = bd1.count - Math.Min(0, ext1);
            byte[] resarr = new byte[count];

            Int32 ros = count;
            Int32 os = bd1.count;
            Int32 os2 = bd2.count;
            Int32 borrow;
            // bd1's ext1 lowest digits have nothing to subtract from them.
            if (ext1 >= 0)
            {
                /* Copy ext1 source digits */
                os -= ext1;
                ros -= ext1;
                Buffer.BlockCopy(bd1.dig, os, resarr, ros, ext1);
                borrow = 0;
            }
            else
            {
                /* Do twos complement */
                ext1 = Math.Min(-ext1, bd2.count);
                // bd1 has zeros in these places, so 0 minus bd2's digits is the ten's complement:
                // 10 - d for the lowest and 9 - d above it, with a borrow into the next place.
                resarr[--ros] = unchecked((byte)(10 - bd2.dig[--os2]));
                while (--ext1 != 0)
                {
                    resarr[--ros] = unchecked((byte)(9 - bd2.dig[--os2]));
                }
                borrow = 1;
            }

            // Overlapping places use ordinary subtraction with borrow.
            if (os2 > 0)
            {
                while (os2 != 0)
                {
                    Int32 rem = bd1.dig[--os] - bd2.dig[--os2] - borrow;
                    if (rem < 0)
                    {
                        rem += 10;
                        borrow = 1;
                    }
                    else
                        borrow = 0;
                    resarr[--ros] = unchecked((byte)rem);
                }
            }
            else
            {
                /* Copy bd2 digits when they were just filler 0 in bd1 */
                Int32 bd2enddigits = ros - (bd1lexp - bd2.exp);
                while (ros != bd2enddigits) resarr[--ros] = 9;
            }
            // The remaining higher digits of bd1 absorb the borrow.
            for (; ; )
            {
                if (ros == 0) break;
                Int32 rem = bd1.dig[--os] - borrow;
                if (rem < 0)
                    rem += 10;
                else
                    borrow = 0;
                resarr[--ros] = unchecked((byte)rem);
            }
            while (count != 0 && resarr[count - 1] == 0) count--;

            // A borrow out of the top means |bd2| > |bd1|. The ten's complement of the digits
            // gives |bd2| - |bd1|, and the sign flips.
            if (borrow != 0)
            {
                resarr[count - 1] = unchecked((byte)(10 - resarr[count - 1]));
                for (Int32 n = count - 2; n >= 0; n--)
                {
                    resarr[n] = unchecked((byte)(9 - resarr[n]));
                }
                this_isNegative = !this_isNegative;
            }

            // Cancelled leading digits are removed, each lowering the exponent by one place; a
            // zero result becomes the zero value.
            Int32 start0 = 0;
            while (start0 < count && resarr[start0] == 0) start0++;
            count -= start0;
            Int32 exp = bd1.exp - start0;
            if (count == 0) return new BigDecimal();
            if (start0 != 0) Buffer.BlockCopy(resarr, start0, resarr, 0, count);

            count = Math.Min(count, ((mode == mode_t.sigmax) ? DR_SIGMAX : NDIG));

            // code depends on count==0 <=> result==0
            while (count != 0 && resarr[count - 1] == 0) count--;

            return new BigDecimal(this_isNegative, count, resarr, exp);
        }

        /// <summary>
        /// Three-way compare returning a negative, zero or positive number, not only -1 and 1. An
        /// error operand always compares as 1. Doubles compare by subtraction; decimals compare by
        /// sign, then by magnitude, with the operands swapped when both are negative.
        /// </summary>
        public static int Compare(BigDecimal bd1, BigDecimal bd2)
        {
            if (bd1.sizeError || bd2.sizeError) return 1;
            if (bd1.isBinFloat || bd2.isBinFloat)
            {
                Double v = GetDouble(bd1) - GetDouble(bd2);
                return v == 0 ? 0 : (v > 0) ? 1 : -1;
            }
            if (bd1.isNegative != bd2.isNegative)
                return bd1.isNegative ? -1 : 1;

            return bd1.isNegative ? CmpAbs(bd2, bd1) : CmpAbs(bd1, bd2);
        }

        private static Int32 CmpAbs(BigDecimal bd1, BigDecimal bd2)
        {
            if (bd1.IsZero) return bd2.IsZero ? 0 : -1;
            if (bd2.IsZero) return 1;
            if (bd1.exp != bd2.exp) return bd1.exp - bd2.exp;
            Int32 count = Math.Min(bd1.count, bd2.count);
            for (Int32 i = 0; i != count; i++)
            {
                Int32 comp = bd1.dig[i] - bd2.dig[i];
                if (comp != 0)
                {
                    return comp;
                }
            }
            return bd1.count - bd2.count;
        }

        public static BigDecimal Multiply(BigDecimal bd1, BigDecimal bd2)
        {
            return Multiply(bd1, bd2, mode_t.sigmax);
        }

        private static BigDecimal Multiply(BigDecimal bd1, BigDecimal bd2, mode_t mode)
        {
            if (bd1.sizeError || bd1.IsZero) return bd1;
            if (bd2.sizeError || bd2.IsZero) return bd2;
            if (bd1.isBinFloat || bd2.isBinFloat) return new BigDecimal(bd1.Double * bd2.Double);
            return Product(bd1, bd2, mode);
        }

        public static BigDecimal MultiplyAlign(BigDecimal bd1, BigDecimal bd2,
                                                Int32 alignment)
        {
            BigDecimal result = Multiply(bd1, bd2);

            if (result.sizeError || result.isBinFloat ||
                 result.IsZero || (result.exp - result.count >= alignment))
                return result;
            if (result.exp <= alignment) return new BigDecimal();
            Int32 offset = result.exp - alignment;
            while (result.dig[offset - 1] == 0) offset--;
            return new BigDecimal(result.isNegative, offset, result.dig, result.exp);
        }

        private static BigDecimal Product(BigDecimal bd1, BigDecimal bd2, mode_t mode)
        {
            Int32 exp = bd1.exp + bd2.exp - 1;
            if ((bd1.count == 1 && bd1.dig[0] == 1))
                return new BigDecimal(bd1.isNegative != bd2.isNegative, bd2.count, bd2.dig, exp);
            if ((bd2.count == 1 && bd2.dig[0] == 1))
                return new BigDecimal(bd1.isNegative != bd2.isNegative, bd1.count, bd1.dig, exp);

            Int32[] resarr = new Int32[bd1.count + bd2.count - 1];
            for (Int32 i = 0; i < bd1.count; i++)
            {
                Int32 digit = bd1.dig[i];
                for (Int32 j = 0; j < bd2.count; j++)
                {
                    resarr[i + j] += unchecked(digit * bd2.dig[j]);
                }
            }
            int carry = 0;
            for (Int32 n = resarr.Length; ;)
            {
                n--;
                resarr[n] += carry;
                carry = resarr[n] / 10;
                resarr[n] = resarr[n] % 10;
                if (n == 0) break;
            }
            Int32 bumpsig = (carry == 0) ? 0 : 1;
            Int32 count = Math.Min(bd1.count + bd2.count - 1,
                                 ((mode == mode_t.sigmax) ? DR_SIGMAX : NDIG) - bumpsig);
            while (count != 0 && resarr[count - 1] == 0) count--;
            byte[] dig = new byte[count + bumpsig];
            while (count != 0)
            {
                count--;
                dig[bumpsig + count] = unchecked((byte)resarr[count]);
            }
            if (bumpsig != 0) dig[0] = unchecked((byte)carry);
            return new BigDecimal(bd1.isNegative != bd2.isNegative, dig.Length, dig, exp + bumpsig);
        }

        public static BigDecimal Divide(BigDecimal dvnd, BigDecimal dvr)
        {
            return Divide(dvnd, dvr, Int32.MinValue, false);
        }

        public static BigDecimal DivideAlign(BigDecimal dvnd, BigDecimal dvr,
                                               Int32 alignment)
        {
            return Divide(dvnd, dvr, alignment, false);
        }

        public static BigDecimal DivideAlignRounded(BigDecimal dvnd, BigDecimal dvr,
                                                      Int32 alignment)
        {
            return Divide(dvnd, dvr, alignment, true);
        }

        public static DivideResult DivideRemainder(BigDecimal dvnd, BigDecimal dvr,
                                                     Int32 alignment)
        {
            return DivideRemainder(dvnd, dvr, alignment, true, false);
        }

        public static DivideResult DivideRemainderRounded(BigDecimal dvnd, BigDecimal dvr,
                                                            Int32 alignment)
        {
            return DivideRemainder(dvnd, dvr, alignment, true, true);
        }

        private static BigDecimal Divide(BigDecimal dvnd, BigDecimal dvr,
                                          Int32 alignment, Boolean round)
        {
            if (dvnd.sizeError) return dvnd;
            if (dvr.sizeError) return dvr;
            if (dvnd.isBinFloat || dvr.isBinFloat) return new BigDecimal(GetDouble(dvnd) / GetDouble(dvr));
            return DivideRemainder(dvnd, dvr, alignment, false, round).quot;
        }

        public static BigDecimal Remainder(BigDecimal dvnd, BigDecimal dvr)
        {
            return Rem(dvnd, dvr, true);
        }

        public static BigDecimal Mod(BigDecimal dvnd, BigDecimal dvr)
        {
            return Rem(dvnd, dvr, false);
        }

        private static BigDecimal Rem(BigDecimal dvnd, BigDecimal dvr, Boolean trunctozero)
        {
            if (dvnd.sizeError) return dvnd;
            if (dvr.sizeError) return dvr;
            if (dvnd.isBinFloat) dvnd = ConvertFromFloat(dvnd.d);
            if (dvr.isBinFloat) dvr = ConvertFromFloat(dvr.d);
            BigDecimal remainder =
                DivideRemainder(dvnd, dvr, 0, true, false).rem;
            if (!trunctozero && (dvnd.isNegative != dvr.isNegative)
                 && !remainder.IsZero)
                remainder = Add(remainder, dvr);
            return remainder;
        }

        private static DivideResult DivideRemainder(BigDecimal dvnd, BigDecimal dvdr,
                                                     Int32 alignment, Boolean needrem, Boolean round)
        {
            if (dvdr.count == 0) return new DivideResult(new BigDecimal(true), needrem ? new BigDecimal(true) : null);
            if (dvnd.count == 0) return new DivideResult(new BigDecimal(), needrem ? new BigDecimal() : null);
            if (dvnd.exp - dvdr.exp + (round ? 1 : 0) < alignment)
                return new DivideResult(new BigDecimal(), dvnd);

            bool needsKludge = false;
            Int32 qctrl, lshift;
            if (alignment == Int32.MinValue)
            {
                lshift = 3;
                qctrl = 11;
            }
            else
            {
                lshift = (dvnd.exp - dvdr.exp - alignment) & 3;
                qctrl = (dvnd.exp - dvdr.exp - alignment + 7 - lshift) >> 2;
            }
            Int32 qcount = qctrl;
            Int32 dvrcnt = (dvdr.count + 3) >> 2;
            Int32 qexp = dvnd.exp - dvdr.exp + 4 - lshift;
            Int32 ndcnt = (dvnd.count + 7 - lshift) >> 2;
            Int32[] qtnt = new Int32[23];
            Int32[] work = new Int32[11];
            Int32[] qarr = new Int32[12];

            Int32 nxt = 0, dex = 0;
            while (nxt < dvdr.count >> 2)
            {
                work[nxt] = dvdr.dig[dex] * 1000 + dvdr.dig[dex + 1] * 100
                       + dvdr.dig[dex + 2] * 10 + dvdr.dig[dex + 3];
                nxt++; dex += 4;
            }
            if (dex != dvdr.count)
            {
                do
                {
                    work[nxt] = work[nxt] * 10 + dvdr.dig[dex++];
                }
                while (dex != dvdr.count);
                work[nxt] *= unchecked((Int32)(ull_tenp[3 - (dex - 1 & 3)]));
            }

            if (lshift > dvnd.count)
            {
                dex = 0;
                do
                {
                    qtnt[0] = qtnt[0] * 10 + (dvnd.dig[dex++]);
                }
                while (dex < dvnd.count);
                do
                {
                    qtnt[0] *= 10;
                }
                while (++dex < lshift);
            }
            else
            {
                dex = 0;
                while (dex < lshift)
                {
                    qtnt[0] = qtnt[0] * 10 + dvnd.dig[dex++];
                }
                nxt = 1;
                while (nxt < (dvnd.count + 4 - lshift) >> 2)
                {
                    qtnt[nxt] = dvnd.dig[dex] * 1000 + dvnd.dig[dex + 1] * 100
                           + dvnd.dig[dex + 2] * 10 + dvnd.dig[dex + 3];
                    nxt++; dex += 4;
                }
                while (dex < dvnd.count)
                {
                    qtnt[nxt] = qtnt[nxt] * 10 + dvnd.dig[dex];
                    dex++;
                }
                dex = 3 - ((dvnd.count - lshift + 3) & 3);
                while (dex != 0)
                {
                    qtnt[nxt] *= 10;
                    dex--;
                }
            }

            if (dvrcnt == 1)
            {
                Int32 rem = qtnt[0];
                dex = 0;
                while (dex != qctrl)
                {
                    qarr[dex] = MathMF.DivRem((rem * divradix) + (qtnt[dex + 1]),
                                              work[0], out rem);
                    dex++;
                }
                qtnt[qctrl] = rem;
                needsKludge = round && ((rem * 2) >= work[0]);
            }
            else
            {
                Int32 factor = divradix / (work[0] + 1);
                Int32 t;
                if (factor != 1)
                {
                    for (t = 0, nxt = dvrcnt; ; )
                    {
                        nxt--;
                        t = MathMF.DivRem(work[nxt] * factor + t, divradix,
                                          out work[nxt]);
                        if (nxt == 0) break;
                    }
                    for (t = 0, nxt = (dvnd.count + 7 - lshift) >> 2; ; )
                    {
                        nxt--;
                        t = MathMF.DivRem(qtnt[nxt] * factor + t, divradix,
                                          out qtnt[nxt]);
                        if (nxt == 0) break;
                    }
                }

                dex = 0;
                while (dex != qctrl)
                {
                    Int32 lquo;
                    Int32 quo = MathMF.DivRem(qtnt[dex] * divradix
                                              + qtnt[dex + 1],
                                              work[0], out lquo);
                    if (quo >= divradix || (quo * work[1]
                                          > divradix * lquo + qtnt[dex + 2]))
                    {
                        quo--;
                        lquo += work[0];
                        if (lquo < divradix && (quo * work[1]
                                              > divradix * lquo + qtnt[dex + 2]))
                        {
                            quo--;
                        }
                    }
                    Int32 carry = 0;
                    nxt = dvrcnt;
                    for (; ; )
                    {
                        carry = MathMF.DivRem(qtnt[nxt + dex]
                                              + carry - quo * work[nxt - 1],
                                              divradix, out t);
                        if (t < 0)
                        {
                            t += divradix;
                            carry--;
                        }
                        qtnt[nxt + dex] = t;
                        nxt--;
                        if (nxt == 0) break;
                    }
                    qtnt[dex] = qtnt[dex] + carry;
                    if (qtnt[dex] < 0)
                    {
                        quo--;
                        qtnt[dex] += divradix;
                        carry = 0;
                        nxt = dvrcnt;
                        for (; ; )
                        {
                            t = qtnt[nxt + dex] + work[nxt - 1] + carry;
                            if (t >= divradix)
                            {
                                t -= divradix;
                                carry = 1;
                            }
                            else
                                carry = 0;
                            qtnt[nxt + dex] = t;
                            nxt--;
                            if (nxt == 0) break;
                        }
                    }
                    qarr[dex] = quo;
                    dex++;
                }

                // Round half up by comparing half the divisor, limb by limb with a borrowed 10000
                // carried between limbs, against the remainder. needsKludge is set when the
                // remainder is at least half the divisor.
                if (round)
                {
                    Int32 r = 0;
                    Int32 carry = 0;
                    for (nxt = 0; r == 0 && nxt < (dvrcnt + 1); nxt++)
                    {
                        r = ((work[nxt] + carry) >> 1) - qtnt[qctrl + nxt];
                        carry = ((work[nxt] & 1) != 0) ? divradix : 0;
                    }
                    needsKludge = (r <= 0);
                }

                if (needrem && factor != 1)
                {
                    t = qctrl + Math.Max(dvrcnt, ndcnt - qctrl);
                    Int32 carry = 0;
                    for (nxt = qctrl; nxt < t; nxt++)
                    {
                        qtnt[nxt] = MathMF.DivRem(carry * divradix + qtnt[nxt], factor,
                                                 out carry);
                    }
                }
            }

            if (needsKludge)
            {
                Int32 carry = 1;
                nxt = qctrl;
                while (nxt != 0 && carry != 0)
                {
                    nxt--;
                    if (++qarr[nxt] == divradix)
                    {
                        qarr[nxt] = 0;
                    }
                    else
                        carry = 0;
                }
                if (carry != 0)
                {
                    qarr[0] = 1;
                    qexp += 4;
                    qcount = 1;
                }
            }
            return new DivideResult(
                new BigDecimal(qarr, 0, qcount, qexp, dvnd.isNegative != dvdr.isNegative),
                needrem ? new BigDecimal(qtnt, qctrl, Math.Max(dvrcnt, ndcnt - qctrl),
                          dvnd.exp + 4 - lshift - qctrl * 4, dvnd.isNegative) : null);
        }

        private static BigDecimal Product(BigDecimal bd1, Int32 factor)
        {
            return Product(bd1, new BigDecimal(factor), mode_t.alldigit);
        }

        private static BigDecimal Divide(BigDecimal dvnd, UInt32 dvr)
        {
            return Divide(dvnd, new BigDecimal(dvr));
        }
        #region IEEE float/double

        public static float LoadSingle(byte[] src, Int32 soff)
        {
            return System.BitConverter.ToSingle(src, soff);
        }

        public static Double LoadDouble(byte[] src, Int32 soff)
        {
            return System.BitConverter.ToDouble(src, soff);
        }

        public static void StoreSingle(float src, byte[] tgt, Int32 toff)
        {
            byte[] bytes = System.BitConverter.GetBytes(src);
            for (int i = 0; i < bytes.Length; ++i)
                tgt[toff + i] = bytes[i];
        }

        public static void StoreDouble(double src, byte[] tgt, Int32 toff)
        {
            byte[] bytes = System.BitConverter.GetBytes(src);
            for (int i = 0; i < bytes.Length; ++i)
                tgt[toff + i] = bytes[i];
        }
        #endregion

        #region IBM-hex float/double
        public static float LoadIBMSingle(byte[] src, Int32 soff)
        {
            IBMFloat f = new IBMFloat(src, soff, 4);
            return f.toFloat();
        }
        public static double LoadIBMDouble(byte[] src, Int32 soff)
        {
            IBMFloat f = new IBMFloat(src, soff, 8);
            return f.toDouble();
        }
        public static void StoreIBMSingle(float src, byte[] tgt, Int32 toff)
        {
            IBMFloat src_f = new IBMFloat(src);
            var bytes = src_f.toIBM(4);
            for (int i = 0; i < bytes.Length; ++i)
                tgt[toff + i] = bytes[i];
        }

        public static void StoreIBMDouble(double src, byte[] tgt, Int32 toff)
        {
            IBMFloat src_f = new IBMFloat(src);
            var bytes = src_f.toIBM(8);
            for (int i = 0; i < bytes.Length; ++i)
                tgt[toff + i] = bytes[i];
        }
        #endregion
        #endregion
        public int CompareTo(object obj)
        {
            return Compare(this, (BigDecimal)obj);
        }

        private enum mode_t { sigmax, alldigit };

        public class DivideResult
        {
            internal BigDecimal quot;
            internal BigDecimal rem;

            internal DivideResult(BigDecimal quot, BigDecimal rem)
            {
                this.quot = quot;
                this.rem = rem;
            }

            public BigDecimal GetQuotient()
            {
                return quot;
            }

            public BigDecimal GetRemainder()
            {
                return rem;
            }
        }

        public class IBMOverflowException : System.ArithmeticException
        {
            public IBMOverflowException()
            {
            }
        }

        public class IBMUnderflowException : System.ArithmeticException
        {
            public IBMUnderflowException()
            {
            }
        }

        internal class IBMFloat
        {
            internal Boolean isNegative;
            internal Int16 exp;
            internal Int64 fraction;
            internal IBMFloat(byte[] src) : this(src, 0, src.Length) { }
            internal IBMFloat(byte[] src, Int32 soff, Int32 slen)
            {
                byte[] dst = new byte[slen];
                Array.Copy(src, soff, dst, 0, slen);
                isNegative = (dst[0] & 0x80) != 0;
                exp = (Int16)(dst[0] & 0x7f);
                dst[0] = 0;
                Array.Reverse(dst); // Convert from S/360 to intel layout
                switch (dst.Length)
                {
                    case 4:
                        fraction = System.BitConverter.ToInt32(dst, 0);
                        fraction &= 0xffffff;
                        fraction <<= 32;
                        break;

                    case 8:
                        fraction = System.BitConverter.ToInt64(dst, 0);
                        fraction &= (0x80000000L << 25) - 1;
                        break;

                    default:
                        throw new IBMOverflowException();
                }
            }
            internal IBMFloat(double d)
            {
                if (d == 0) return;
                byte[] dst = System.BitConverter.GetBytes(d);
                isNegative = (dst[7] & 0x80) != 0;
                Int32 iexp = (System.BitConverter.ToInt16(dst, 6) & 0x7ff0) >> 4;
                Int64 frac = System.BitConverter.ToInt64(dst, 0);
                frac &= (0x80000000L << 21) - 1;

                if (iexp == 0)
                {
                    if (frac != 0)
                        throw new IBMUnderflowException();
                    else
                        return;
                }
                frac |= 0x10000000000000L;
                /* offset exponent by 261 and scale by 4 bits */
                exp = (Int16)(iexp + 261 - 1024);
                Int32 xbits = exp & 3;
                fraction = frac << xbits;
                exp /= 4;

                if (exp < 0)
                {
                    bool sticky = false;
                    bool rounder = false;
                    while (exp < 0)
                    {
                        exp += 1;
                        sticky |= (rounder || (fraction & 7) != 0);
                        rounder = (fraction & 8) != 0;
                        fraction >>= 4;
                        if (fraction == 0 || exp == 0 && rounder && sticky)
                        {
                            fraction = 0;
                            throw new IBMUnderflowException();
                        }
                    }
                    if (rounder &&
                         (sticky || (fraction & 1) != 0)) fraction++;
                }

                if (exp > 127)
                {
                    throw new IBMOverflowException();
                }
            }
            internal double toDouble()
            {
                // Special case for 0
                if (exp == 0 && fraction == 0)
                    return 0;
                Int32 expo = exp * 4 + 1024 - 261;
                Int64 frac = fraction;
                while ((frac & 0x00f0000000000000) == 0)
                {
                    frac <<= 4;
                    expo -= 4;
                }
                Boolean sticky = false;
                Boolean rounder = false;
                while ((frac & 0x00e0000000000000) != 0)
                {
                    sticky |= rounder;
                    rounder = (frac & 1) != 0;
                    frac >>= 1;
                    expo++;
                }
                if (rounder &&
                    (sticky || (frac & 1) != 0))
                    if ((frac += 1) == (0x20000000000000)) expo++;
                frac &= (0x80000000L << 21) - 1;
                byte[] dst = System.BitConverter.GetBytes(frac);
                dst[7] |= (byte)(expo >> 4);
                dst[6] |= (byte)(expo << 4);
                if (isNegative) dst[7] |= 0x80;
                return System.BitConverter.ToDouble(dst, 0);
            }
            internal IBMFloat(float f) : this((double)f) { }
            internal float toFloat()
            {
                float fv;
                double dv = toDouble();
                if (dv > Single.MaxValue) fv = Single.MaxValue;
                else
                    if (dv < Single.MinValue) fv = Single.MinValue;
                else
                fv = (float)dv;

                return fv;
            }
            internal byte[] toIBM(Int32 size)
            {
                byte[] dst = new byte[size];
                Array.Copy(System.BitConverter.GetBytes(fraction), 8 - size, dst, 0, size - 1);
                Array.Reverse(dst);
                dst[0] = (byte)exp;
                if (isNegative) dst[0] |= 0x80;
                return dst;
            }
            internal byte[] shortIBM()
            {
                return this.toIBM(4);
            }
            internal byte[] longIBM()
            {
                return this.toIBM(8);
            }
            public override string ToString()
            {
                return BitConverter.ToString(this.toIBM(8));
            }

            internal static string dumpFloat(float f)
            {
                return BitConverter.ToString(System.BitConverter.GetBytes(f));
            }

            internal static string dumpDouble(double d)
            {
                return BitConverter.ToString(System.BitConverter.GetBytes(d));
            }
            #region test
            /* Test the new double <-> hexfloat conversions */
            internal static void testDouble(Double din, String expected)
            {
                IBMFloat r = new IBMFloat(din);
                Double dout = r.toDouble();

                Console.WriteLine(din);
                Console.WriteLine("double in :" + dumpDouble(din));
                Console.WriteLine("IBMFloat  :" + r.ToString());
                Console.WriteLine("double out:" + dumpDouble(dout));
                if (din == dout && r.ToString().Equals(expected))
                {
                    Console.WriteLine("PASS");
                }
                else
                {
                    Console.WriteLine("expected  :" + expected);
                    Console.WriteLine("FAIL");
                }
            }

            /* Test the new float <-> hexfloat conversions
             * Due to representation both the input double and the output
             * double must be the converted float.
             */
            internal static void testFloat(float fin, String expected)
            {
                IBMFloat r = new IBMFloat(fin);
                double dout = r.toFloat();
                Console.WriteLine(fin);
                Console.WriteLine("float in  :" + dumpDouble(fin));
                String dash = System.BitConverter.ToString(r.toIBM(4));
                Console.WriteLine("IBMFloat  :" + dash);
                Console.WriteLine("float out :" + dumpDouble(dout));
                if (fin == dout && dash.Equals(expected))
                {
                    Console.WriteLine("PASS");
                }
                else
                {
                    Console.WriteLine("expected  :" + expected);
                    Console.WriteLine("FAIL");
                }
            }

            public static void runTests()
            {
                testDouble(0d, "00-00-00-00-00-00-00-00");
                testDouble(1d, "41-10-00-00-00-00-00-00");
                testDouble(0.5, "40-80-00-00-00-00-00-00");
                testDouble(-15d, "C1-F0-00-00-00-00-00-00");
                testDouble(3.47E21, "52-BC-1B-EC-77-26-ED-78");
                testDouble(-118.625, "C2-76-A0-00-00-00-00-00");
                testFloat(0f, "00-00-00-00");
                testFloat(1f, "41-10-00-00");
                testFloat(0.5f, "40-80-00-00");
                testFloat(-15f, "C1-F0-00-00");
                testFloat(3.47E21f, "52-BC-1B-EC");
                testFloat(-118.625f, "C2-76-A0-00");
            }
        }
        #endregion

    }
}
