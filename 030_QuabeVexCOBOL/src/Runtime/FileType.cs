/*
 * Decodes a file mask string into a CCSIDTYPE plus enforced-subset, round-trip and custom options,
 * and sets valid to false for an unknown type code or for a custom option without flag 0x10000.
 * The two-letter codes S- and D- give single-byte or double-byte types. The three-letter codes
 * SU-, US-, MU- and UM- give Unicode types; MU- and UM- look up the input or output CCSID in the
 * CCSID table to choose a mixed EBCDIC, mixed ASCII or double-byte Unicode type. Equals and
 * CheckUnicode compare two decoded masks.
 */
using System;

namespace QuabeVex.COBOL.Runtime
{
    /* class for decoding a mask to check validity and get a useful back up sort ccsid */
    [CLSCompliant(false)]
    public class FileType
    {
        public bool valid { get; private set; }
        public CCSIDTYPE type { get; private set; }

        private bool enforcedSubset;
        private bool roundTrip;
        private bool custom;

        public FileType(string extension, uint inccsid, uint outccsid, uint flags)
        {
            valid = true;
            //Mask beginning with ".", for validity of remainder of code and maybe case variation
            extension = extension.ToUpper();
            // Upper-casing lets lower-case masks match; for example, ".s-r" becomes ".S-R" with
            // typeID "S-", so type is SB and roundTrip is set. A mask too short for a Substring
            // call makes it throw ArgumentOutOfRangeException.
            string typeID = extension.Substring(1, 2);
            switch (typeID)
            {
                case "S-":
                    {
                        type = CCSIDTYPE.SB;
                        // For two-letter codes the option letter sits at index 3; only E and R are
                        // read here, and custom stays false.
                        enforcedSubset = extension.Substring(3, 1).Equals("E");
                        roundTrip = extension.Substring(3, 1).Equals("R");
                    }
                    break;
                case "D-":
                    {
                        type = CCSIDTYPE.DB;
                        enforcedSubset = extension.Substring(3, 1).Equals("E");
                        roundTrip = extension.Substring(3, 1).Equals("R");
                    }
                    break;
                default:
                    switch (extension.Substring(1, 3))
                    {
                        case "SU-":
                            type = CCSIDTYPE.SU;
                            break;
                        case "US-":
                            type = CCSIDTYPE.US;
                            break;
                        case "MU-":
                            {
                                // A mixed input CCSID becomes MEU or MAU depending on whether it
                                // is EBCDIC; any other input CCSID gives DU.
                                if (CCSIDTableEntry.getEntry(inccsid).IS_MIXED)
                                {
                                    type = CCSIDTableEntry.IS_EBCDIC_CCSID(inccsid) ? CCSIDTYPE.MEU : CCSIDTYPE.MAU;
                                }
                                else
                                {
                                    type = CCSIDTYPE.DU;
                                }
                            }
                            break;
                        case "UM-":
                            {
                                // Mirrors the MU- case, but uses the output CCSID to pick UME, UMA
                                // or UD.
                                if (CCSIDTableEntry.getEntry(outccsid).IS_MIXED)
                                {
                                    type = CCSIDTableEntry.IS_EBCDIC_CCSID(outccsid) ? CCSIDTYPE.UME : CCSIDTYPE.UMA;
                                }
                                else
                                {
                                    type = CCSIDTYPE.UD;
                                }
                            }
                            break;
                        default:
                            valid = false;
                            break;
                    }
                    if (valid)
                    {
                        // For three-letter codes the option letter sits at index 4. C marks a
                        // custom mask, which stays valid only when flag bit 0x10000 is set.
                        enforcedSubset = extension.Substring(4, 1).Equals("E");
                        roundTrip = extension.Substring(4, 1).Equals("R");
                        custom = extension.Substring(4, 1).Equals("C");
                        if ((custom) && ((flags & 0x10000U) == 0))
                        {
                            valid = false;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Custom and valid are not compared, so a C option and no option compare alike, since both
        /// leave subset and round-trip false.
        /// </summary>
        public bool Equals(FileType t)
        {
            return ((type == t.type) && (enforcedSubset == t.enforcedSubset) && (roundTrip == t.roundTrip));
        }

        public bool RoundTrip
        {
            set { roundTrip = value; }
            get { return roundTrip; }
        }

        public bool EnforcedSubset
        {
            set { enforcedSubset = value; }
            get { return enforcedSubset; }
        }

        /// <summary>
        /// Returns true only when the two types are the same Unicode conversion seen from opposite
        /// directions, such as SU with US or MAU with UMA; two identical types return false.
        /// </summary>
        public bool CheckUnicode(FileType ft)
        {
            /* Check for Unicode ones coded with mirrored role */
            if (((type == CCSIDTYPE.SU) && (ft.type == CCSIDTYPE.US))
               || ((type == CCSIDTYPE.US) && (ft.type == CCSIDTYPE.SU))
               || ((type == CCSIDTYPE.MEU) && (ft.type == CCSIDTYPE.UME))
               || ((type == CCSIDTYPE.UME) && (ft.type == CCSIDTYPE.MEU))
               || ((type == CCSIDTYPE.MAU) && (ft.type == CCSIDTYPE.UMA))
               || ((type == CCSIDTYPE.UMA) && (ft.type == CCSIDTYPE.MAU))
               || ((type == CCSIDTYPE.DU) && (ft.type == CCSIDTYPE.UD))
               || ((type == CCSIDTYPE.UD) && (ft.type == CCSIDTYPE.DU)))
            {
                return true;
            }
            return false;
        }
    }
}
