using System;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Converts mixed single/double-byte data using four maps: 0 and 1 are the SBCS maps and 2 and
    /// 3 the DBCS maps, for the ccsid1 and ccsid2 directions.
    /// </summary>
    internal class ConvertBothMixedChar : CcsidConverter
    {
        // EBCDIC shift-out and shift-in: the bytes around double-byte characters
        private const byte EBCDIC_DBCHAR_SO = 0x0E;
        private const byte EBCDIC_DBCHAR_SI = 0x0F;

        public ConvertBothMixedChar(uint id1, uint id2)
            : base(id1, id2)
        {
            maps = new ccsid_map[4];
        }

        /// <summary>
        /// Non-EBCDIC CCSIDs mark double-byte lead bytes. With a DBCS map, a byte of 128 or more
        /// whose entry is not 1 is a lead. Without one, a byte is a lead when its SBCS entry
        /// matches that of 0x81. Returns 5 when neither map exists; EBCDIC CCSIDs need no table.
        /// </summary>
        public uint initMixedMap(uint ccsid, uint sb, uint db)
        {
            if (!CCSIDTableEntry.IS_EBCDIC_CCSID(ccsid))
            {
                maps[sb].dblead = new bool[256];
                for (uint i = 0; i < 256; i++)
                {
                    if (maps[db].map != null)
                    {
                        maps[sb].dblead[i] = (i < 128) ? false : (maps[db].map[i] == 1) ? false : true;
                    }
                    else if (maps[sb].map != null)
                    {
                        maps[sb].dblead[i] = (i < 128) ? false : ((maps[sb].map[i] == maps[sb].map[0x81])) ? true : false;
                    }
                    else
                    {
                        return 5;
                    }
                }
            }
            return 0;
        }

        public override uint Converter(byte[] src, uint soff, uint srclen, byte[] tgt, uint toff, uint tgtlen,
    ref uint actlen, bool fromCcsid1)
        {
            uint ret = 0;
            ccsid_map fsconv; /* SBCS map for this direction */
            ccsid_map tdconv; /* DBCS map for this direction */
            bool fromSIwasEBCDIC = CCSIDTableEntry.IS_EBCDIC_CCSID(fromCcsid1 ? ccsid1 : ccsid2);
            bool toSIiseEBCDIC = CCSIDTableEntry.IS_EBCDIC_CCSID(fromCcsid1 ? ccsid2 : ccsid1);
            // Flag bit 1 turns off SO/SI handling. Otherwise it applies to EBCDIC sides, and flag
            // bit 2 extends it to the other sides.
            bool dosifrom = ((flags & 1U) == 0) && (fromSIwasEBCDIC || ((flags & 2U) != 0));
            bool dositoo = ((flags & 1U) == 0) && (toSIiseEBCDIC || ((flags & 2U) != 0));
            uint tmpActlen = 0;
            uint tlen;
            uint actualoff = 0;

            fsconv = maps[fromCcsid1 ? 0 : 1];
            tdconv = maps[fromCcsid1 ? 2 : 3];
            /* keep going until all in source consumed or error */
            while ((srclen != 0) && (ret == 0))
            {
                tlen = 0;
                uint ssoff = soff;
                if (dosifrom)
                {
                    /* IBM Mapped Unicode or EBCDIC with explicit SI/SO */
                    /* look for SO to end first conversion */
                    while ((srclen != 0))
                    {
                        /* one less src byte to convert, otherwise below will not happen when
                           processing data that has no DBCS characters in it              */
                        srclen--;

                        /* if there is an SI, and have not started DB: error */
                        if ((src[soff]) == EBCDIC_DBCHAR_SI)
                        {
                            return 8;
                        }
                        // SO ends the single-byte run and is consumed without going to the output.
                        if ((src[soff++]) == EBCDIC_DBCHAR_SO)
                        {
                            break;
                        }
                        tlen++;
                    }
                }
                else if (!fromSIwasEBCDIC)
                {
                    /* find bytes while single byte lead */
                    while ((srclen != 0) && !fsconv.dblead[src[soff]])
                    {
                        srclen--;
                        tlen++;
                        soff++;
                    }
                }
                // The SBCS conversion is assumed to give one output byte per input byte.
                if (tlen > tgtlen)
                {
                    return 2;
                }
                if (tlen != 0)
                {
                    if (fsconv.map != null)
                    {
                        ret = convert(fsconv, src, ssoff, tlen, tgt, toff, tgtlen, ref tmpActlen);
                    }
                    else
                    {
                        tmpActlen = tlen;
                        /* This is here to prepare for reporting just the valid chars
                        when we get missing tables */
                        Array.Copy(src, ssoff, tgt, toff, tmpActlen);
                    }
                }
                else
                {
                    tmpActlen = 0;
                }
                if (ret == 0)
                {
                    actualoff += tmpActlen;
                    if (srclen != 0) /* will get SI here if dosifrom is set */
                    {
                        /* there is double byte or SBCS start, so get output into a buffer */
                        toff += tmpActlen;
                        tgtlen -= tmpActlen;
                        ssoff = soff;
                        tlen = 0;
                        if (dosifrom)
                        {
                            while (srclen != 0)
                            {
                                srclen--;
                                /* And if there is an SO, then error */
                                if ((src[soff]) == EBCDIC_DBCHAR_SO)
                                {
                                    return 8;
                                }
                                /* Will get SI so end loop */
                                if ((src[soff++]) == EBCDIC_DBCHAR_SI)
                                {
                                    break;
                                }
                                /* a double byte character that ends the data
                                   can never be terminated, so it is an error */
                                if (srclen <= 1)
                                {
                                    return 8;
                                }
                                soff++;
                                srclen--;
                                tlen += 2;
                            }
                        }
                        else if (fromSIwasEBCDIC)
                        {
                            tlen = srclen;
                            srclen = 0;
                        }
                        else
                        {
                            while ((srclen != 0) && (fsconv.dblead[src[soff]]))
                            {
                                // A lead byte as the last byte gives an incomplete pair, so the
                                // result is 8.
                                if (srclen < 2)
                                {
                                    return 8;
                                }
                                soff += 2;
                                tlen += 2;
                                srclen -= 2;
                            }
                        }
                        if (tlen != 0)
                        {
                            if (dositoo)
                            {
                                // Two extra bytes are kept for the SO and SI that wrap the
                                // double-byte output.
                                if ((tlen + 2) > tgtlen)
                                {
                                    return 2;
                                }
                                tgt[toff++] = EBCDIC_DBCHAR_SO;
                                tgtlen--;
                                actualoff++;
                            }
                            else
                            {
                                if (tlen > tgtlen)
                                {
                                    return 2;
                                }
                            }
                            if (tdconv.map != null)
                            {
                                ret = convert(tdconv, src, ssoff, tlen, tgt, toff, tgtlen, ref tmpActlen);
                            }
                            else
                            {
                                tmpActlen = (tlen > tgtlen) ? tgtlen : tlen;
                                /* This is here to prepare for reporting just the valid chars
                                 when we get missing tables */
                                Array.Copy(src, ssoff, tgt, toff, tmpActlen);
                            }
                            if (ret == 0)
                            {
                                actualoff += tmpActlen;
                                toff += tmpActlen;
                                tgtlen -= tmpActlen;
                                if (dositoo)
                                {
                                    // The space for SI was checked before SO was written.
                                    tgt[toff++] = EBCDIC_DBCHAR_SI;
                                    tgtlen--;
                                    actualoff++;
                                }
                            }
                        }
                    }
                }
            }
            if (ret == 0)
            {
                // actlen counts every byte written, including inserted SO/SI, and is set only on
                // success.
                actlen = actualoff;
            }
            return ret;
        }
    }
}
