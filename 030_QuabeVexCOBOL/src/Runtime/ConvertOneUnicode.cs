/*
 * Converts between one Unicode CCSID and one non-Unicode CCSID through two loaded maps: slot 0
 * serves input in ccsid1 and slot 1 serves input in ccsid2. setMap fills both slots from file info
 * and builds the double-byte lead table for mixed ASCII maps. Converter runs before it can work.
 * For Unicode input, it first normalizes UTF-8 or UTF-16 little endian to UTF-16 big endian and
 * then calls the base convert. For Unicode output, it converts into UTF-16 big endian and
 * re-encodes to UTF-8 or UTF-16 little endian when the target needs it.
 */
using System;
using System.Text;

namespace QuabeVex.COBOL.Runtime
{
    /* conversion routines for one  CCSID Unicode and the other other non-Unicode CCSID */
    internal class ConvertOneUnicode : CcsidConverter
    {
        protected CCSIDTableEntry info1;
        protected CCSIDTableEntry info2;

        public ConvertOneUnicode(uint id1, uint id2, CCSIDTableEntry i1, CCSIDTableEntry i2) :base(id1, id2)
        {
            maps = new ccsid_map[2];
            info1 = i1;
            info2 = i2;
        }

        /// <summary>
        /// For MAU maps, a byte from 128 to 255 counts as a double-byte lead when its two-byte
        /// entry, in the block starting at map[0]*512, equals the entry at offset 258, which is the
        /// slot byte 129 uses. Byte 129 is therefore always a lead, and bytes below 128 never are.
        /// Other map types get no lead table.
        /// </summary>
        private void initMap(int m)
        {
            if (maps[m].type == CCSIDTYPE.MAU)
            {
                maps[m].dblead = new bool[256];
                uint offset = maps[m].map[0] * 512U;
                byte lead = maps[m].map[offset + 258];
                byte trail = maps[m].map[offset + 258 + 1];
                for (int i = 0; i < 256; i++)
                {
                    maps[m].dblead[i] = ((i < 128) ? false : ((((maps[m].map[offset + (long)i * 2]) == lead) && (maps[m].map[offset + (long)i * 2 + 1]) == trail) ? true : false));
                }
            }
        }

        public uint setMap(CCSIDFileInfo[] info)
        {
            int tographIdx;
            int tounichIdx;
            // If the first file's inccsid is ccsid1, or the second file's inccsid is ccsid2, the
            // files keep their given order; otherwise they are swapped, so that slot 0 holds the
            // map that reads ccsid1 when the files name it.
            if ((ccsid1 == info[0].inccsid) || (ccsid2 == info[1].inccsid))
            {
                tographIdx = 0;
                tounichIdx = 1;
            }
            else
            {
                tographIdx = 1;
                tounichIdx = 0;
            }
            // Slot 1 is loaded only if slot 0 succeeded. The lead tables are built only after both
            // maps are set, because initMap reads the loaded map bytes.
            uint ret = setMap(0, info[tographIdx]);
            if (ret == 0)
            {
                ret = setMap(1, info[tounichIdx]);
            }
            if (ret == 0)
            {
                initMap(0);
                initMap(1);
            }
            return ret;
        }

        public override uint Converter(byte[] src, uint soff, uint srclen, byte[] tgt, uint toff, uint tgtlen,
            ref uint actlen, bool fromCcsid1)
        {
            uint ret;
            if (fromCcsid1)
            {
                // Only one side is Unicode, so when info1 is UTF the input is Unicode and goes out
                // through maps[0]. Otherwise the input is ccsid1's non-Unicode data, and info2
                // describes the Unicode target.
                if (info1.IS_UTF)
                {
                    ret = convertFromUnicode(maps[0], src, soff, srclen, info1, tgt, toff, tgtlen, ref actlen);
                }
                else
                {
                    ret = convertToUnicode(maps[0], src, soff, srclen, tgt, toff, tgtlen, info2, ref actlen);
                }
            }
            else
            {
                if (info2.IS_UTF)
                {
                    ret = convertFromUnicode(maps[1], src, soff, srclen, info2, tgt, toff, tgtlen, ref actlen);
                }
                else
                {
                    ret = convertToUnicode(maps[1], src, soff, srclen, tgt, toff, tgtlen, info1, ref actlen);
                }
            }
            return ret;
        }

        private uint convertFromUnicode(ccsid_map map, byte[] src, uint soff, uint srclen, CCSIDTableEntry info,
            byte[] tgt, uint toff, uint tgtlen, ref uint actlen)
        {
            if (info.IS_INVALID)
            {
                return 5;
            }
            else if (info.IS_UTF8)
            {
                // UTF-8 and UTF-16 little-endian input is re-encoded to UTF-16 big endian in a new
                // buffer starting at offset 0, so that convert receives big-endian UTF-16 for
                // these two encodings; other encodings pass through unchanged.
                byte[] tmp = Encoding.Convert(Encoding.UTF8, Encoding.BigEndianUnicode, src, (int)soff, (int)srclen);
                srclen = (uint)(tmp.Length);
                src = tmp;
                soff = 0;
            }
            else if (info.IS_UTF16LE)
            {
                byte[] tmp = Encoding.Convert(Encoding.Unicode, Encoding.BigEndianUnicode, src, (int)soff, (int)srclen);
                srclen = (uint)(tmp.Length);
                src = tmp;
                soff = 0;
            }
            return convert(map, src, soff, srclen, tgt, toff, tgtlen, ref actlen);
        }
        private uint convertToUnicode(ccsid_map map, byte[] src, uint soff, uint srclen, byte[] tgt, uint toff, uint tgtlen,
            CCSIDTableEntry info, ref uint actlen)
        {
            uint ret = 0;
            if (info.IS_INVALID)
            {
                return 5;
            }
            byte[] tmp;
            uint tmptgtlen;
            uint tmptgtoff;
            if (info.IS_UTF8)
            {
                // UTF-8 output is first built as UTF-16 big endian in a scratch buffer of twice
                // srclen bytes; for example, 5 source bytes get a 10-byte buffer.
                tmptgtlen = srclen * 2;
                tmp = new byte[tmptgtlen];
                tmptgtoff = 0;
            }
            else
            {
                tmp = tgt;
                tmptgtlen = tgtlen;
                tmptgtoff = toff;
            }
            ret = convert(map, src, soff, srclen, tmp, tmptgtoff, tmptgtlen, ref actlen);
            if (ret == 0)
            {
                if (info.IS_UTF8)
                {
                    // Re-encoding changes the length, so actlen is replaced by the new size and
                    // then checked against tgtlen. On overflow, 2 is returned with actlen already
                    // set to the oversized count.
                    tmp = Encoding.Convert(Encoding.BigEndianUnicode, Encoding.UTF8, tmp, (int)tmptgtoff, (int)actlen);
                    actlen = (uint)(tmp.Length);
                    if (actlen > tgtlen)
                    {
                        ret = 2;
                    }
                    else
                    {
                        Array.Copy(tmp, 0, tgt, toff, actlen);
                    }
                }
                else if (info.IS_UTF16LE)
                {
                    // UTF-16 little-endian output was written straight into tgt at toff, and the
                    // swapped copy is written back over the same region; UTF-16 big-endian output
                    // needs no further step.
                    tmp = Encoding.Convert(Encoding.BigEndianUnicode, Encoding.Unicode, tmp, (int)tmptgtoff, (int)actlen);
                    actlen = (uint)(tmp.Length);
                    if (actlen > tgtlen)
                    {
                        ret = 2;
                    }
                    else
                    {
                        Array.Copy(tmp, 0, tgt, toff, actlen);
                    }
                }
            }
            return ret;
        }
    }
}
