/*
 * Converts raw field bytes into values: packed-decimal nibbles become a digit string with an
 * optional minus sign and decimal point, and binary integers of 1, 2, 3, 4 or 8 bytes become a
 * long. The Comp5 pair reads the least significant byte first, using BitConverter and the host
 * byte order for 4 and 8 bytes, while the CompX pair reads the most significant byte first; each
 * pair has an unsigned and a sign-extending form. The methods are static and share no state, so
 * call order does not matter. Other lengths make the integer readers throw ApplicationException,
 * while bad packed input makes fn_getPackedDecimal return null.
 */
using System;
using System.Text;

namespace QuabeVex.SEE.DbfhFuncs
{
    public class DbfhFuncsSS
    {
        public const int DBFHFUNCS_VERSION = 1;

        /// <summary>
        /// Emits exactly p_precision digits, leading zeros included, two per byte from the high
        /// nibble down, and returns null when the array is too short or any digit nibble exceeds 9.
        /// </summary>
        public static string fn_getPackedDecimal(byte[] p_bytes, int p_precision, int p_scale, int p_signByte)
        {
            int index;
            int digit;
            int numBytes = p_bytes.Length;
            int digitPart = 1;
            StringBuilder builder = new StringBuilder();
            int ok;
            int workByte = 0;

            ok = 1;
            index = 0;

            int intpart;
            if (p_scale != 0)
            {
                // Because intpart is decremented before its test, the point lands after precision
                // minus scale digits: precision 5, scale 2 gives intpart 4, hitting 0 before the
                // fourth digit, so the output is "123.45". With scale 0 it starts at -1 and never
                // reaches 0.
                intpart = p_precision - p_scale + 1;
            }
            else
            {
                intpart = -1;
            }

            // Index of the byte whose low nibble holds the sign: precision 5 fills nibbles 0 to 4
            // of three bytes, so the sign sits in byte 2.
            int toSign = p_precision / 2;

            if (p_signByte != 0)
            {
                if (toSign < numBytes)
                {
                    // With an even precision, digits plus sign make an odd nibble count, so byte 0
                    // carries a pad high nibble; it is preloaded and reading starts at its low
                    // nibble.
                    if (p_precision % 2 == 0)
                    {
                        workByte = p_bytes[index++];
                        digitPart = 2;
                    }
                    else
                    {
                        digitPart = 1;
                    }
                    // Only a sign nibble of 0xd adds '-'; any other value is read as positive. The
                    // sign nibble is never read as a digit, because the loop stops after
                    // p_precision digits.
                    if ((p_bytes[toSign] & 0xf) == 0xd)
                    {
                        builder.Append('-');
                    }
                }
                else
                {
                    ok = 0;
                }
            }
            else
            {
                // Unsigned fields need (precision + 1) / 2 bytes. Here an odd precision leaves a
                // pad high nibble in byte 0, which is skipped the same way.
                if ((p_precision + 1) / 2 <= numBytes)
                {
                    if (p_precision % 2 != 0)
                    {
                        workByte = p_bytes[index++];
                        digitPart = 2;
                    }
                    else
                    {
                        digitPart = 1;
                    }
                }
                else
                {
                    ok = 0;
                }
            }

            while ((p_precision != 0) && (ok != 0))
            {
                p_precision--;
                intpart--;
                if (intpart == 0)
                {
                    builder.Append('.');
                }
                // digitPart 1 means the next digit is the high nibble of a fresh byte; digitPart 2
                // means it is the low nibble of workByte.
                if (digitPart == 1)
                {
                    workByte = p_bytes[index++];
                    digit = (workByte & 0xf0) / 16;
                    digitPart = 2;
                }
                else
                {
                    digit = workByte & 0x0f;
                    digitPart = 1;
                }
                // A nibble from 0xa to 0xf is not a digit; the loop stops and the method returns
                // null.
                if (digit <= 9)
                {
                    digit += '0';
                    builder.Append((char)digit);
                }
                else
                {
                    ok = 0;
                }
            }
            if (ok == 0)
            {
                return null;
            }
            return builder.ToString();
        }

        /// <summary>
        /// The 1–3 byte cases assemble the least significant byte first. An 8-byte value whose top
        /// bit is set comes back negative after the final cast to long.
        /// </summary>
        public static long fn_getComp5(byte[] p_bytes)
        {
            ulong result = 0;

            switch (p_bytes.Length)
            {
                case 8:
                    result = (ulong)System.BitConverter.ToInt64(p_bytes, 0);
                    break;
                case 4:
                    result = System.BitConverter.ToUInt32(p_bytes, 0);
                    break;
                case 3:
                    result = (uint)(p_bytes[2] << 16) + (uint)(p_bytes[1] << 8) + p_bytes[0];
                    break;
                case 2:
                    result = (uint)(p_bytes[1] << 8) + p_bytes[0];
                    break;
                case 1:
                    result = p_bytes[0];
                    break;
                default:
                    throw new System.ApplicationException("Unsupported COMP-5 length");
            }

            return (long)result;
        }

        /// <summary>
        /// The same byte order as fn_getComp5, but the value is sign-extended from the high bit of
        /// the last byte.
        /// </summary>
        public static long fn_getComp5Signed(byte[] p_bytes)
        {
            long result = 0;
            int numBytes = p_bytes.Length;

            switch (numBytes)
            {
                case 8:
                    result = System.BitConverter.ToInt64(p_bytes, 0);
                    break;
                case 4:
                    result = System.BitConverter.ToInt32(p_bytes, 0);
                    break;
                case 3:
                    result = (p_bytes[2] << 16) + (p_bytes[1] << 8) + p_bytes[0];
                    break;
                case 2:
                    result = (p_bytes[1] << 8) + p_bytes[0];
                    break;
                case 1:
                    result = p_bytes[0];
                    break;
                default:
                    throw new System.ApplicationException("Unsupported COMP-5 length");
            }

            // Example: {0xFE, 0xFF} assembles to 65534; the high bit of byte 1 is set, so ORing in
            // -1 shifted left 16 fills the upper bits and gives -2.
            if (numBytes < 8 && (p_bytes[numBytes - 1] & 0x80) != 0)
            {
                result |= (-1L) << numBytes * 8;
            }

            return result;
        }

        /// <summary>
        /// Reads the most significant byte first. Eight bytes are built as two 32-bit halves, then
        /// combined as high &lt;&lt; 32 plus low.
        /// </summary>
        public static long fn_getCompx(byte[] p_bytes)
        {
            ulong result = 0;
            switch (p_bytes.Length)
            {
                case 8:
                    ulong assemble = p_bytes[0];
                    assemble = (assemble << 8) + p_bytes[1];
                    assemble = (assemble << 8) + p_bytes[2];
                    assemble = (assemble << 8) + p_bytes[3];
                    result = assemble << 32;
                    assemble = p_bytes[4];
                    assemble = (assemble << 8) + p_bytes[5];
                    assemble = (assemble << 8) + p_bytes[6];
                    assemble = (assemble << 8) + p_bytes[7];
                    result += assemble;
                    break;
                case 4:
                    result = p_bytes[0];
                    result = (result << 8) + p_bytes[1];
                    result = (result << 8) + p_bytes[2];
                    result = (result << 8) + p_bytes[3];
                    break;
                case 3:
                    result = (uint)(p_bytes[0] << 16) + (uint)(p_bytes[1] << 8) + p_bytes[2];
                    break;
                case 2:
                    result = (uint)(p_bytes[0] << 8) + p_bytes[1];
                    break;
                case 1:
                    result = p_bytes[0];
                    break;
                default:
                    throw new System.ApplicationException("Unsupported COMP-X length");
            }

            return (long)result;
        }

        /// <summary>
        /// The same byte order as fn_getCompx, but it sign-extends from the high bit of byte 0.
        /// </summary>
        public static long fn_getCompxSigned(byte[] p_bytes)
        {
            long result = 0;
            int numBytes = p_bytes.Length;

            switch (numBytes)
            {
                case 8:
                    long assemble = p_bytes[0];
                    assemble = (assemble << 8) + p_bytes[1];
                    assemble = (assemble << 8) + p_bytes[2];
                    assemble = (assemble << 8) + p_bytes[3];
                    result = assemble << 32;
                    assemble = p_bytes[4];
                    assemble = (assemble << 8) + p_bytes[5];
                    assemble = (assemble << 8) + p_bytes[6];
                    assemble = (assemble << 8) + p_bytes[7];
                    result += assemble;
                    break;
                case 4:
                    result = p_bytes[0];
                    result = (result << 8) + p_bytes[1];
                    result = (result << 8) + p_bytes[2];
                    result = (result << 8) + p_bytes[3];
                    break;
                case 3:
                    result = (p_bytes[0] << 16) + (p_bytes[1] << 8) + p_bytes[2];
                    break;
                case 2:
                    result = (p_bytes[0] << 8) + p_bytes[1];
                    break;
                case 1:
                    result = p_bytes[0];
                    break;
                default:
                    throw new System.ApplicationException("Unsupported COMP-X length");
            }
            // Example: {0xFF, 0xFF, 0x85} assembles to 16777093; byte 0 has its high bit set, so
            // ORing in -1 shifted left 24 gives -123.
            if (numBytes < 8 && (p_bytes[0] & 0x80) != 0)
            {
                result |= (-1L) << numBytes * 8;
            }

            return result;
        }
        /// <summary>
        /// Returns DBFHFUNCS_VERSION, which is 1, so callers can check which set of these routines
        /// they are using.
        /// </summary>
        public static long fn_getFuncsVersion()
        {
            return DBFHFUNCS_VERSION;
        }
    }
}
