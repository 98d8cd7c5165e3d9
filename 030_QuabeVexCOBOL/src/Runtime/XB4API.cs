/*
 * Looks up a pattern in a table of variable-length entries and returns a computed value. CBL_XB4
 * scans from a one-based start position, adding each entry's high-nibble increment to a running
 * count taken from basex, and compares the entry body with the pattern, where FF FE and FF FD
 * escapes accept a range of byte values and add to the result. On a full match the result goes
 * back to basex and start is advanced past the matched entry, so a later call can continue from
 * there; failures put 0xFE or 0xFF in basex instead.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime
{
    [Callable()]
    [CLSCompliant(false)]
    public class XB4API
    {
        [Callable()]
        public static void CBL_XB4(
            Reference basex, 
            Reference patternStart, 
            Reference patternLength, 
            Reference tableStart, 
            Reference start)
        {
            int t;
            int count;
            int result = 0;
            bool wordlengthtab = false;

            byte[] tableBytes = tableStart.Bytes;
            int tn = tableStart.Index;

            byte[] pattBytes = patternStart.Bytes;
            int pn = patternStart.Index;
            
            // A leading FF FF marks a table of 16-bit counts read from basex[0..1]; otherwise
            // counts are one byte from basex[0].
            if (tableBytes[tn] == 0xFF && tableBytes[tn+1] == 0xFF)
            {
                wordlengthtab = true;
                count = (basex[0] * 256) + basex[1];
                // Start offsets count from after the two-byte header; the success path subtracts 2
                // for the same reason.
                tn += 2;
            }
            else
            {
                wordlengthtab = false;
                count = basex[0];
            }
            int st = ((start[0] * 256) + start[1]);
            // start holds a big-endian one-based position, so 00 01 begins at the first entry.
            tn += (st - 1);
            
            int patt = pn;
            int plim = patt + patternLength[0];
            int entryEnd = 0;
            int n = 0;
            // A zero header byte ends the table; the loop also stops once the whole pattern has
            // been matched.
            while (tableBytes[tn] != 0 && patt < plim)
            {
                n = tableBytes[tn++];
                t = n;
                // A header of FF is not an entry: it reloads the running count from the next one
                // or two table bytes.
                if (n == 0xFF)
                {
                    if (wordlengthtab)
                    {
                        count = (tableBytes[tn++] * 256) + tableBytes[tn++];
                    }
                    else
                    {
                        count = tableBytes[tn++];
                    }
                    continue;
                }
                // Each entry is matched from the start of the pattern; the high nibble adds to the
                // count, which carries into later entries even when this one fails, and the low
                // nibble is the body length in bytes.
                patt = pn;
                count += t >> 4;
                result = count;
                entryEnd = tn + (t & 0x0f);
                bool mismatch = false;
                while (tn != entryEnd && patt != plim)
                {
                    n = tableBytes[tn++];
                    t = n;
                    if (n == 0xFF)
                    {
                        switch (tableBytes[tn++])
                        {
                            case 254:
                                // FF FE lo span: the pattern byte must lie in lo..lo+span, and its
                                // distance from lo is added; for example lo 0x30, span 9 and
                                // pattern byte 0x35 add 5.
                                if ((t = pattBytes[patt] - tableBytes[tn++]) < 0 || t > tableBytes[tn++])
                                    mismatch = true;
                                else
                                    result += t;
                                break;
                            case 253:
                                // FF FD lo span step: the same range test, but the distance is
                                // multiplied by step+1.
                                if ((t = pattBytes[patt] - tableBytes[tn++]) < 0 || t > tableBytes[tn++])
                                    mismatch = true;
                                else
                                    result += t * (tableBytes[tn++] + 1);
                                break;
                            default:
                                // Any other byte after FF matches a literal FF in the pattern; tn
                                // steps back so that byte is then compared with the next pattern
                                // byte.
                                if (pattBytes[patt] != 0xFF)
                                    mismatch = true;
                                else
                                    tn--;
                                break;
                        }
                    }
                    else if (t != pattBytes[patt])
                    {
                        mismatch = true;
                    }
                    if (mismatch)
                    {
                        // skip the rest of this entry
                        tn = entryEnd;
                        break;
                    }
                    patt++;
                }
            }

            // A pattern not fully consumed when the table ends gives 0xFE; a pattern used up
            // before its entry's body ended gives 0xFF.
            if (patt != plim)
            {
                // unexpected target end
                result = 0xFE;
            }
            else if (tn != entryEnd)
            {
                // EOT unexpectedly found
                result = 0xFF;
            }
            else
            {
                // Success - all target and pattern were analysed with matches
                st = (tn - tableStart.Index) + 1 - (wordlengthtab ? 2 : 0);
                // st is the one-based position just past the matched entry, written back
                // big-endian; for an entry 12,'A','B' matched from start 1 it is 4.
                start[0] =(byte) (st >> 8);
                start[1] =(byte) (st & 0xff);
            }
            // In the two-byte form the codes 0xFE and 0xFF are stored as 00 FE and 00 FF.
            if (wordlengthtab)
            {
                basex[0] = (byte) (result >> 8);
                basex[1] = (byte) (result & 0xff);
            }
            else
            {
                basex[0] = (byte)result;
            }
        }
    }
}
