/*
 * Converts between two CCSIDs that are both Unicode encodings, using .NET Encoding.Convert on each
 * table entry's UnicodeEnc. Converter picks the source and target entries by direction, then takes
 * one of three paths: a byte copy when the entries are equal, a byte-order swap between UTF-16 big
 * and little endian, or a general re-encode. It returns 0 on success, 2 when the target is too
 * small and 8 for odd-length UTF-16 input, and writes actlen only on success.
 */
using System;
using System.Text;

namespace QuabeVex.COBOL.Runtime
{
    /* conversion routines for a pair of  CCSID Unicode masks and encodings */
    internal class ConvertBothUnicode : CcsidConverter
    {
        protected CCSIDTableEntry info1;
        protected CCSIDTableEntry info2;

        public ConvertBothUnicode(uint id1, uint id2, CCSIDTableEntry i1, CCSIDTableEntry i2) : base (id1, id2)
        {
            maps = new ccsid_map[2];
            info1 = i1;
            info2 = i2;
        }

        public override uint Converter(byte[] src, uint soff, uint srclen, byte[] tgt, uint toff, uint tgtlen, ref uint actlen, bool fromCcsid1)
        {
            uint ret = 0;
            uint tmpActlen = 0;
            CCSIDTableEntry fromInfo = ((fromCcsid1) ? info1 : info2);
            CCSIDTableEntry toInfo = ((fromCcsid1) ? info2 : info1);

            if (info1.Equal(info2))
            {
                if (tgtlen < srclen)
                {
                    ret = 2;
                }
                else
                {
                    tmpActlen = srclen;
                    Array.Copy(src, soff, tgt, toff, tmpActlen);
                }
            }
            else if ((info1.IS_UTF16BE && info2.IS_UTF16LE) || (info1.IS_UTF16LE && info2.IS_UTF16BE))
            {
                // A UTF-16 byte swap keeps the length, so the target must hold srclen bytes; for
                // example, 10 bytes in need 10 bytes of room.
                if (tgtlen < srclen)
                {
                    ret = 2;
                }
                /* Check the length is not odd so won't overrun buffer */
                else if ((srclen % 2) != 0)
                {
                    ret = 8;
                }
                else
                {
                    tmpActlen = (srclen > tgtlen) ? tgtlen : srclen;
                    byte[] tmp = Encoding.Convert(fromInfo.UnicodeEnc, toInfo.UnicodeEnc, src, (int)soff, (int)tmpActlen);
                    Array.Copy(tmp, 0, tgt, toff, tmp.Length);
                }
            }
            else
            {
                // Other pairs, such as UTF-8 with UTF-16, change length, so the whole input is
                // re-encoded first and the size of the result is checked against tgtlen
                // afterwards.
                byte[] tmp = Encoding.Convert(fromInfo.UnicodeEnc, toInfo.UnicodeEnc, src, (int)soff, (int)srclen);
                tmpActlen = (uint)tmp.Length;
                if (tmpActlen <= tgtlen)
                {
                    Array.Copy(tmp, 0, tgt, toff, tmp.Length);
                }
                else
                {
                    ret = 2;
                }
            }
            if (ret == 0)
            {
                actlen = tmpActlen;
            }
            return ret;
        }

    }
}
