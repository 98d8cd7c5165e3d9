/*
 * Translates raw COBOL field storage, passed in as an untyped Array, into readable text for a
 * debugger's expression evaluator, and translates edited text back into field bytes. Every entry
 * point first copies the incoming Array into a new byte array through ToByteData, so the caller's
 * array is only read and the store methods hand back the modified copy. The binary and packed
 * wrappers return plain integers. EEBigDecimal validates the bytes for the chosen sign convention,
 * loads them into a BigDecimal, re-renders the value as display digits and inserts the decimal
 * point; LoadComp3 and LoadDisplay return null when validation fails. In the other direction, text
 * is parsed as unsigned or as leading-signed depending on its first byte, then written in the
 * requested encoding. Each method decodes the settings word itself: bit 0x40 or 0x80 marks UACC
 * depending on the field kind, 0x20 marks sign overpunch for display fields, and bits 14 to 16
 * select the alternate sign convention.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL
{
    /// <summary>
    /// Holds no instance state; all work goes through static members of the nested classes, which
    /// share the private ToByteData helper and the sign-type constants below.
    /// </summary>
    public class DebuggerEE
    {
    	// Debugger EE evaluator helpers
		#region Debugger Helpers
		
        private const int I2T_unsigned = 0x0000;            // Unsigned 
        /// <summary>
        /// These codes are compared against the iSign argument. LoadDisplay sends any value other
        /// than the four signed codes down the unsigned path, while LoadComp5 reads any nonzero
        /// value other than the two trailing codes as leading-signed.
        /// </summary>
        private const int I2T_sign_trail_inc = 0x0004;      // Trailing sign NC/L 
        private const int I2T_sign_trail_sep = 0x0005;      // Trailing sign lcs/ns
        private const int I2T_sign_lead_inc = 0x0006;       // Leading sign NC/L 
        private const int I2T_sign_lead_sep = 0x0007;       // Leading sign lcs/ns 

        /// <summary>
        /// These are raw casts used as case labels next to named Info.OemSigns members, so they
        /// must stay distinct from every other label in the same switch or the switch will not
        /// compile. They are matched against the value extracted from bits 14 to 16 of settings.
        /// </summary>
        private const Info.OemSigns OemSigns_X = (Info.OemSigns)2;      // Sign convention tested with the X packed tests
        private const Info.OemSigns OemSigns_Ncr = (Info.OemSigns)4;    // Sign convention tested with the Ncr packed tests
		
        /// <summary>
        /// Allocates a new array of exactly byteArraySize bytes and copies that many bytes from the
        /// start of byteData, so the result is independent of the caller's array. Buffer.BlockCopy
        /// counts bytes, not elements, so a non-byte primitive array is copied as raw memory. Any
        /// exception yields null: a null source, a source that is not a primitive array, a source
        /// shorter than byteArraySize, or a negative size.
        /// </summary>
        private static byte[] ToByteData(Array byteData, int byteArraySize)
        {
			try
			{
				byte[] convert = new byte[byteArraySize];
				
				Buffer.BlockCopy(byteData, 0, convert, 0, byteArraySize);
				
				return convert;
			}
			catch 
			{
				return null;
			}
        }
		#endregion
			
        /// <summary>
        /// Thin wrappers that copy the first iSize bytes of the field and pass them to CompX at
        /// offset 0.
        /// </summary>
        public class EECompX
        {
            #region Native Load/Store Functions

            /// <summary>
            /// The load wrappers copy exactly iSize bytes and let CompX read a value of that byte
            /// width from offset 0 of the copy.
            /// </summary>
            public static long load64bitS(Array pArray, int iSize)
            {
                return CompX.Load64bitS(ToByteData(pArray, iSize), 0, iSize);
            }

            public static ulong load64bitU(Array pArray, int iSize)
            {
                return CompX.Load64bitU(ToByteData(pArray, iSize), 0, iSize);
            }

            public static long load32bitS(Array pArray, int iSize)
            {
                return CompX.Load32bitS(ToByteData(pArray, iSize), 0, iSize);
            }
            /// <summary>
            /// The unsigned 32-bit loader returns long rather than uint, so every 32-bit result
            /// fits in the return type without a sign change.
            /// </summary>
            public static long load32bitU(Array pArray, int iSize)
            {
                return CompX.Load32bitU(ToByteData(pArray, iSize), 0, iSize);
            }

            /// <summary>
            /// The store wrappers begin from a copy of the field's current bytes rather than from a
            /// zeroed buffer. CompX writes the value into that copy, and the copy is returned, so
            /// the caller's array stays unchanged and the caller must write the result back itself.
            /// </summary>
            public static byte[] store64bitS (long llValue, Array pArray, int iSize)
            {
                byte[] convert = ToByteData(pArray, iSize);
                CompX.Store64bitS(llValue, convert, 0, iSize);
                return convert;
            }

            public static byte[] store64bitU(ulong llValue, Array pArray, int iSize)
            {
                byte[] convert = ToByteData(pArray, iSize);
                CompX.Store64bitU(llValue, convert, 0, iSize);
                return convert;
            }
            public static byte[] store32bitS(int iValue, Array pArray, int iSize)
            {
                byte[] convert = ToByteData(pArray, iSize);
                CompX.Store32bitS(iValue, convert, 0, iSize);
                return convert;
            }
            public static byte[] store32bitU(uint iValue, Array pArray, int iSize)
            {
                byte[] convert = ToByteData(pArray, iSize);
                CompX.Store32bitU(iValue, convert, 0, iSize);
                return convert;
            }

            #endregion
        }
        /// <summary>
        /// Packed-decimal counterparts of the EECompX wrappers, following the same copy, call at
        /// offset 0, return pattern.
        /// </summary>
        public class EEPackedDecimal
        {
            #region Native Load/Store Functions

            /// <summary>
            /// Each loader works on a fresh iSize-byte copy and returns whatever PackedDecimal
            /// decodes from offset 0.
            /// </summary>
            public static long load64bit(Array pArray, int iSize)
            {
                return PackedDecimal.Load64bit(ToByteData(pArray, iSize), 0, iSize);
            }
            public static long load64bit6(Array pArray, int iSize)
            {
                return PackedDecimal.Load64bit6(ToByteData(pArray, iSize), 0, iSize);
            }
            public static long load32bit(Array pArray, int iSize)
            {
                return PackedDecimal.Load32bit(ToByteData(pArray, iSize), 0, iSize);
            }
            /// <summary>
            /// As with EECompX, the value is written into a copy of the existing bytes and that
            /// copy is the result.
            /// </summary>
            public static byte[] store64bitS(long llValue, Array pArray, int iSize)
            {
                byte[] convert = ToByteData(pArray, iSize);
                PackedDecimal.Store64bitS(llValue, convert, 0, iSize);
                return convert;
            }
            /// <summary>
            /// The unsigned store takes a long, not a ulong, and passes it unchanged to
            /// PackedDecimal.Store64bitU.
            /// </summary>
            public static byte[] store64bitU(long llValue, Array pArray, int iSize)
            {
                byte[] convert = ToByteData(pArray, iSize);
                PackedDecimal.Store64bitU(llValue, convert, 0, iSize);
                return convert;
            }
            public static byte[] store32bitS(int iValue, Array pArray, int iSize)
            {
                byte[] convert = ToByteData(pArray, iSize);
                PackedDecimal.Store32bitS(iValue, convert, 0, iSize);
                return convert;
            }
            public static byte[] store32bitU(int iValue, Array pArray, int iSize)
            {
                byte[] convert = ToByteData(pArray, iSize);
                PackedDecimal.Store32bitU(iValue, convert, 0, iSize);
                return convert;
            }

            #endregion
        }

        /// <summary>
        /// Converts numeric fields to display strings with a decimal point and back. Values always
        /// pass through BigDecimal at a scale of 0 - iAlignment, and signed results are normalised
        /// to a separate sign character before formatting.
        /// </summary>
        public class EEBigDecimal
        {
            #region Core Load/Store Functions


            /// <summary>
            /// Load a Comp3 value
            /// </summary>
            /// <param name="pArray">Bytes to load</param>
            /// <param name="iBytes">Number of bytes</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Value as a string</returns>
            public static String LoadComp3 (Array pArray, int iBytes, int iSize, int iAlignment, int iSign,
                                                   int settings)
            {
                int iErr;
                // iBytes bytes are copied, but the checks and loaders below are given iSize, the
                // digit count, as their length.
                byte[] load = ToByteData(pArray, iBytes);
                // Scratch buffer for the display form. It is fixed at 256 bytes, so the digit
                // count plus one sign byte has to fit in it.
                byte[] convert = new byte[256];

                // For packed fields UACC is bit 0x40. LoadDisplay reads the same flag from bit
                // 0x80.
                int WCP_UACC = 0x40;
                bool IS_UACC = (settings & WCP_UACC) != 0;

                // The mask is 0x1C000, bits 14 to 16. Shifting right by 14 yields 0 to 7: settings
                // 0x8000 gives 2, which matches OemSigns_X, and settings 0x10000 gives 4, which
                // matches OemSigns_Ncr.
                int WCP_ALTSIGN = 0xE000 << 1;
                bool IS_ALTSIGN = (settings & WCP_ALTSIGN) != 0;

                // With none of bits 14 to 16 set, LHcsNSScs is used, and the switches below send
                // it to their default branch.
                Info.OemSigns altSignType = Info.OemSigns.LHcsNSScs;
                if (IS_ALTSIGN) altSignType = (Info.OemSigns)((settings & WCP_ALTSIGN) >> 14);

                if (iSign == I2T_unsigned)
                {
                    // UACC takes precedence over the alternate sign. With bit 0x40 set, the
                    // unsigned check is Test3UX whatever bits 14 to 16 hold.
                    if (IS_UACC)
                        iErr = PackedDecimal.Test3UX(load, 0, iSize);
                    else
                    {
                        // OemSigns_X and LH share Test3UX, OemSigns_Ncr uses Test3UNcr, and any
                        // other value, including the default LHcsNSScs, uses Test3U.
                        switch (altSignType)
                        {
                            case OemSigns_X:
                            case Info.OemSigns.LH:
                                iErr = PackedDecimal.Test3UX(load, 0, iSize);
                                break;
                            case OemSigns_Ncr:
                                iErr = PackedDecimal.Test3UNcr(load, 0, iSize);
                                break;
                            default:
                                iErr = PackedDecimal.Test3U(load, 0, iSize);
                                break;
                        }
                    }

                    // A nonzero check result means the bytes are rejected. The method then skips
                    // the conversion and ends at the final return of null.
                    if (iErr == 0)
                    {
                        // Unsigned values are loaded the same way whatever the sign convention;
                        // only the validity check depends on it.
                        BigDecimal v = BigDecimal.LoadComp3U(load, 0, iSize, 0 - iAlignment);
                        BigDecimal.StoreDisplayU(v, convert, 0, iSize, 0 - iAlignment);
                        // StoreDisplayU writes iSize digit bytes with no sign, so exactly iSize
                        // bytes become text. If those bytes are 01234 and iAlignment is 2, the
                        // result is 012.34.
                        return formatString (convert, iSize, iAlignment, false);
                    }
                }
                else
                {
                    // As in the unsigned branch, UACC forces the X check and bits 14 to 16 are
                    // ignored.
                    if (IS_UACC)
                        iErr = PackedDecimal.Test3SX(load, 0, iSize);
                    else
                    {
                        iErr = 1;

                        switch (altSignType)
                        {
                            case OemSigns_Ncr:
                                iErr = PackedDecimal.Test3SNcr(load, 0, iSize);
                                break;
                            case OemSigns_X:
                            case Info.OemSigns.LH:
                                iErr = PackedDecimal.Test3SX(load, 0, iSize);
                                break;
                            default:
                                iErr = PackedDecimal.Test3S(load, 0, iSize);
                                break;
                        }
                    }

                    // Only a zero check result reaches the load. Otherwise control falls to the
                    // null return.
                    if (iErr == 0)
                    {
                        BigDecimal v;
                        // Only the Ncr convention changes the reader. OemSigns_X, LH and the UACC
                        // case all load through LoadComp3S, even though their check was Test3SX.
                        switch (altSignType)
                        {
                            case OemSigns_Ncr:
                                v = BigDecimal.LoadComp3SNcr(load, 0, iSize, 0 - iAlignment);
                                break;
                            default:
                                v = BigDecimal.LoadComp3S(load, 0, iSize, 0 - iAlignment);
                                break;
                        }

                        // The signed value is re-rendered with a separate leading sign, one byte
                        // more than the digits, which is why iSize + 1 bytes are formatted. With
                        // iSize 4, iAlignment 1 and display bytes -0125, the text is -012.5.
                        BigDecimal.StoreDisplayLS(v, convert, 0, iSize, 0 - iAlignment);
                        return formatString (convert, iSize+1, iAlignment, false);
                    }
                }

                // Reached only when a validity check returned nonzero.
                return null;
            }

            /// <summary>
            /// Load a Comp6 value
            /// </summary>
            /// <param name="pArray">Bytes to load</param>
            /// <param name="iBytes">Number of bytes</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Value as a string</returns>
            public static String LoadComp6 (Array pArray, int iBytes, int iSize, int iAlignment, int iSign,
                                                  int settings)
            {
                BigDecimal v;
                byte[] load = ToByteData(pArray, iBytes);
                byte[] convert = new byte[256];

                // Unsigned Comp6 has no validity check, so nothing on this path returns null for
                // rejected bytes.
                if (iSign == I2T_unsigned)
                {
                    v = BigDecimal.LoadComp6(load, 0, iSize, 0 - iAlignment);
                    BigDecimal.StoreDisplayU(v, convert, 0, iSize, 0 - iAlignment);
                    return formatString (convert, iSize, iAlignment, false);
                }
                else
                {
                    // A signed Comp6 field is read exactly as a signed Comp3, with the same
                    // checks, the same null result on failure and the same settings bits.
                    // LoadComp3 makes its own copy from pArray.
                    return LoadComp3 (pArray, iBytes, iSize, iAlignment, iSign, settings);
                }
            }

            /// <summary>
            /// Load a Comp5 value
            /// </summary>
            /// <param name="pArray">Bytes to load</param>
            /// <param name="iBytes">Number of bytes</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Value as a string</returns>
            public static String LoadComp5 (Array pArray, int iBytes, int iSize, int iAlignment, int iSign,
                                                  int settings)
            {
                BigDecimal v;
                byte[] load = ToByteData(pArray, iBytes);
                byte[] convert = new byte[256];

                // Only iSign picks the display form here; no validity check is made, so no branch
                // returns null from this method's own code.
                switch (iSign)
                {
                    case I2T_unsigned:
                        // The load is sized by iBytes, the storage width, while the display is
                        // sized by iSize digits. The packed loaders, by contrast, pass iSize to
                        // both.
                        v = BigDecimal.LoadComp5U(load, 0, iBytes, 0 - iAlignment);
                        BigDecimal.StoreDisplayU(v, convert, 0, iSize, 0 - iAlignment);
                        return formatString (convert, iSize, iAlignment, false);
                    // Both trailing codes, whether the sign is included or separate, render with a
                    // separate trailing sign.
                    case I2T_sign_trail_inc:
                    case I2T_sign_trail_sep:
                        v = BigDecimal.LoadComp5S(load, 0, iBytes, 0 - iAlignment);
                        BigDecimal.StoreDisplayTS(v, convert, 0, iSize, 0 - iAlignment);
                        // Passing true keeps the sign as the last character after the fraction.
                        // With iSize 4, iAlignment 2 and bytes 1234-, the text is 12.34-.
                        return formatString (convert, iSize+1, iAlignment, true);
                    // Covers both leading codes and any other nonzero iSign, all rendered with a
                    // leading sign.
                    default:
                        v = BigDecimal.LoadComp5S(load, 0, iBytes, 0 - iAlignment);
                        BigDecimal.StoreDisplayLS(v, convert, 0, iSize, 0 - iAlignment);
                        return formatString (convert, iSize+1, iAlignment, false);
                }
            }

            /// <summary>
            /// Load a CompX value
            /// </summary>
            /// <param name="pArray">Bytes to load</param>
            /// <param name="iBytes">Number of bytes</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Value as a string</returns>
            public static String LoadCompX (Array pArray, int iBytes, int iSize, int iAlignment, int iSign,
                                                  int settings)
            {
                BigDecimal v;
                byte[] load = ToByteData(pArray, iBytes);
                byte[] convert = new byte[256];

                // As in LoadComp5, the load uses iBytes and the display uses iSize, but every
                // signed code, trailing ones included, is rendered with a leading sign.
                if (iSign == I2T_unsigned)
                {
                    v = BigDecimal.LoadCompXU(load, 0, iBytes, 0 - iAlignment);
                    BigDecimal.StoreDisplayU(v, convert, 0, iSize, 0 - iAlignment);
                    return formatString (convert, iSize, iAlignment, false);
                }
                else
                {
                    v = BigDecimal.LoadCompXS(load, 0, iBytes, 0 - iAlignment);
                    BigDecimal.StoreDisplayLS(v, convert, 0, iSize, 0 - iAlignment);
                    return formatString (convert, iSize+1, iAlignment, false);
                }
            }

            /// <summary>
            /// Load an Acucobol Comp2 value
            /// </summary>
            /// <param name="pArray">Bytes to load</param>
            /// <param name="iBytes">Number of bytes</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Value as a string</returns>
            public static String LoadSOLBENORComp2 (Array pArray, int iBytes, int iSize, int iAlignment, int iSign,
                                                       int settings)
            {
                BigDecimal v;
                byte[] load = ToByteData(pArray, iBytes);
                byte[] convert = new byte[256];

                // Unlike the binary loaders, this one is sized by iSize digits rather than iBytes,
                // and no validity check is made.
                if (iSign == I2T_unsigned)
                {
                    v = BigDecimal.LoadComp2SolbenorU(load, 0, iSize, 0 - iAlignment);
                    BigDecimal.StoreDisplayU(v, convert, 0, iSize, 0 - iAlignment);
                    return formatString (convert, iSize, iAlignment, false);
                }
                else
                {
                    // Every nonzero iSign is treated as signed and rendered with a leading sign,
                    // hence iSize + 1 bytes of text.
                    v = BigDecimal.LoadComp2SolbenorS(load, 0, iSize, 0 - iAlignment);
                    BigDecimal.StoreDisplayLS(v, convert, 0, iSize, 0 - iAlignment);
                    return formatString (convert, iSize + 1, iAlignment, false);
                }
            }

            /// <summary>
            /// Load a Display value
            /// </summary>
            /// <param name="pArray">Bytes to load</param>
            /// <param name="iBytes">Number of bytes</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Value as a string</returns>
            public static String LoadDisplay (Array pArray, int iBytes, int iSize, int iAlignment, int iSign,
                                                    int settings)
            {
                BigDecimal v;
                byte[] load = ToByteData(pArray, iBytes);
                byte[] convert = new byte[256];

                int iErr;

                // Display fields read UACC from bit 0x80 rather than 0x40, so the same settings
                // word is interpreted differently depending on the field kind.
                int WCP_UACC = 0x80;
                bool IS_UACC = (settings & WCP_UACC) != 0;

                int WCP_SIGNOVERPUNCH = 0x20;
                bool IS_SIGNOVERPUNCH = (settings & WCP_SIGNOVERPUNCH) != 0;

                int WCP_ALTSIGN = 0xE000 << 1;
                bool IS_ALTSIGN = (settings & WCP_ALTSIGN) != 0;

                // When bits 14 to 16 are clear, LHcsNSScs applies, which selects the LI check and
                // reader below.
                Info.OemSigns altSignType = Info.OemSigns.LHcsNSScs;
                if (IS_ALTSIGN) altSignType = (Info.OemSigns)((settings & WCP_ALTSIGN) >> 14);

                // Each branch validates the raw bytes, loads them with the matching reader and
                // re-renders the value in a separate-sign form: leading codes come out with a
                // leading sign byte and trailing codes with a trailing one. A failed check breaks
                // out to the null return.
                switch (iSign)
                {
                    case I2T_sign_lead_inc:		//leading sign, included
                        // The order of tests sets precedence: UACC first, then sign overpunch,
                        // then the alternate sign convention.
                        if (IS_UACC)
                        {
                            if (IS_SIGNOVERPUNCH)
                                iErr = Display.TestLIXE(load, 0, iSize);
                            else
                                iErr = Display.TestLIE(load, 0, iSize);
                        }
                        else if (IS_SIGNOVERPUNCH)
                            iErr = Display.TestLH(load, 0, iSize);
                        else
                        {
                            // LIMbp, LHcsNSScs and LHX each have their own check. LH, and any
                            // value not listed, falls back to the LH check.
                            switch (altSignType)
                            {
                                case Info.OemSigns.LIMbp:
                                    iErr = Display.TestLIMbp(load, 0, iSize);
                                    break;
                                case Info.OemSigns.LHcsNSScs:
                                    iErr = Display.TestLI(load, 0, iSize);
                                    break;
                                case Info.OemSigns.LHX:
                                    iErr = Display.TestLIRealia(load, 0, iSize);
                                    break;
                                case Info.OemSigns.LH:
                                default:
                                    iErr = Display.TestLH(load, 0, iSize);
                                    break;
                            }
                        }

                        if (iErr == 0)
                        {
                            // UACC only disables the overpunch shortcut here. With UACC set, the
                            // reader is still chosen from altSignType, so the E checks above are
                            // followed by the ordinary readers.
                            if (IS_SIGNOVERPUNCH && !IS_UACC)
                                v = BigDecimal.LoadDisplayLH(load, 0, iSize, 0 - iAlignment);
                            else
                            {
                                switch (altSignType)
                                {
                                    case Info.OemSigns.LIMbp:
                                        v = BigDecimal.LoadDisplayLIMbp(load, 0, iSize,
                                                                         0 - iAlignment);
                                        break;
                                    // LHX is validated with the Realia test but loaded with the
                                    // same LI reader as LHcsNSScs.
                                    case Info.OemSigns.LHX:
                                    case Info.OemSigns.LHcsNSScs:
                                        v = BigDecimal.LoadDisplayLI(load, 0, iSize, 0 - iAlignment);
                                        break;
                                    case Info.OemSigns.LH:
                                    default:
                                        v = BigDecimal.LoadDisplayLH(load, 0, iSize, 0 - iAlignment);
                                        break;
                                }
                            }

                            // The leading included sign is normalised to a separate leading sign
                            // byte, which is why iSize + 1 bytes are formatted.
                            BigDecimal.StoreDisplayLS(v, convert, 0, iSize, 0 - iAlignment);
                            return formatString (convert, iSize + 1, iAlignment, false);
                        }
                        // Breaking out here leads to the null return; only a zero check result
                        // produces text.
                        break;
                    
                    // Mirrors the leading included branch using the trailing T variants, with the
                    // same precedence of UACC, overpunch and alternate sign.
                    case I2T_sign_trail_inc:	//trailing sign, included
                        if (IS_UACC)
                        {
                            if (IS_SIGNOVERPUNCH)
                                iErr = Display.TestTIXE(load, 0, iSize);
                            else
                                iErr = Display.TestTIE(load, 0, iSize);
                        }
                        else if (IS_SIGNOVERPUNCH)
                            iErr = Display.TestTH(load, 0, iSize);
                        else
                        {
                            switch (altSignType)
                            {
                                case Info.OemSigns.LIMbp:
                                    iErr = Display.TestTIMbp(load, 0, iSize);
                                    break;
                                case Info.OemSigns.LHcsNSScs:
                                    iErr = Display.TestTI(load, 0, iSize);
                                    break;
                                case Info.OemSigns.LHX:
                                    iErr = Display.TestTIRealia(load, 0, iSize);
                                    break;
                                case Info.OemSigns.LH:
                                default:
                                    iErr = Display.TestTH(load, 0, iSize);
                                    break;
                            }
                        }

                        if (iErr == 0)
                        {
                            // As above, UACC only suppresses the overpunch shortcut, and the
                            // reader then follows altSignType.
                            if (IS_SIGNOVERPUNCH && !IS_UACC)
                                v = BigDecimal.LoadDisplayTH(load, 0, iSize, 0 - iAlignment);
                            else
                            {
                                switch (altSignType)
                                {
                                    case Info.OemSigns.LIMbp:
                                        v = BigDecimal.LoadDisplayTIMbp(load, 0, iSize,
                                                                         0 - iAlignment);
                                        break;
                                    case Info.OemSigns.LHX:
                                    case Info.OemSigns.LHcsNSScs:
                                        v = BigDecimal.LoadDisplayTI(load, 0, iSize, 0 - iAlignment);
                                        break;
                                    case Info.OemSigns.LH:
                                    default:
                                        v = BigDecimal.LoadDisplayTH(load, 0, iSize, 0 - iAlignment);
                                        break;
                                }
                            }

                            // The output carries a separate trailing sign, so formatString is told
                            // to keep the last character after the fraction. With iSize 3,
                            // iAlignment 1 and text 123+, the result is 12.3+.
                            BigDecimal.StoreDisplayTS(v, convert, 0, iSize, 0 - iAlignment);
                            return formatString (convert, iSize + 1, iAlignment, true);
                        }
                        break;
                    
                    // For separate signs neither overpunch nor the alternate sign plays any part;
                    // only UACC chooses the E check.
                    case I2T_sign_lead_sep:		//leading sign, separate
                        if (IS_UACC)
                            iErr = Display.TestLSE(load, 0, iSize);
                        else
                            iErr = Display.TestLS(load, 0, iSize);

                        if (iErr == 0)
                        {
                            v = BigDecimal.LoadDisplayLS(load, 0, iSize, 0 - iAlignment);
                            BigDecimal.StoreDisplayLS(v, convert, 0, iSize, 0 - iAlignment);
                            return formatString (convert, iSize + 1, iAlignment, false);
                        }
                        break;
                    
                    // Same as the leading separate branch, but the sign stays last in the output,
                    // so trailing formatting is requested.
                    case I2T_sign_trail_sep:	//trailing sign, separate
                        if (IS_UACC)
                            iErr = Display.TestTSE(load, 0, iSize);
                        else
                            iErr = Display.TestTS(load, 0, iSize);

                        if (iErr == 0)
                        {
                            v = BigDecimal.LoadDisplayTS(load, 0, iSize, 0 - iAlignment);
                            BigDecimal.StoreDisplayTS(v, convert, 0, iSize, 0 - iAlignment);
                            return formatString (convert, iSize + 1, iAlignment, true);
                        }
                        break;
                    
                    // Reached for I2T_unsigned and for any code not listed, so an unexpected iSign
                    // is shown as an unsigned number.
                    default:
                        if (IS_UACC)
                            iErr = Display.TestUE(load, 0, iSize);
                        else
                            iErr = Display.TestU(load, 0, iSize);

                        if (iErr == 0)
                        {
                            v = BigDecimal.LoadDisplayU(load, 0, iSize, 0 - iAlignment);
                            BigDecimal.StoreDisplayU(v, convert, 0, iSize, 0 - iAlignment);
                            return formatString (convert, iSize, iAlignment, false);
                        }
                        break;
                }

                // Reached only after a failed check in one of the branches.
                return null;
            }

            /// <summary>
            /// Turns the first iLen bytes into a string and, when iAlignment is positive, inserts a
            /// point before the last iAlignment digits. A trailing sign is kept after the fraction.
            /// Zero or negative alignment returns the text unchanged. If iAlignment exceeds the
            /// characters available, Substring throws ArgumentOutOfRangeException.
            /// </summary>
            private static String formatString(byte[] pAlpha, int iLen, int iAlignment, bool fTrailingSign)
            {
                String s;

                s = Helper.MoveAlphaToString (pAlpha, 0, iLen);

                if (iAlignment > 0)
                {
                    String left;
                    // With the trailing sign, the split point moves one character left. For 12345-
                    // and iAlignment 2, the text splits into 123 and 45-, giving 123.45-. Without
                    // it, -12345 splits into -123 and 45, giving -123.45.
                    if (fTrailingSign)
                        left = s.Substring (0, s.Length - 1 - iAlignment) + "." + s.Substring (s.Length - 1 - iAlignment, iAlignment + 1);
                    else
                        left = s.Substring (0, s.Length - iAlignment) + "." + s.Substring (s.Length - iAlignment, iAlignment);
                    return left;
                }

                return s;
            }
            
            /// <summary>
            /// Store Comp3
            /// </summary>
            /// <param name="pArray">Comp3 to store</param>
            /// <param name="pAlpha">Alpha containing value to store</param>
            /// <param name="iBytes">Bytes to store</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Bytes</returns>
            public static Byte[] StoreComp3 (Array pArray, Array pAlpha, int iBytes, int iLen, int iSize,
                                                 int iAlignment, int iSign, int settings)
            {
                BigDecimal v;
                // l starts as the text length and loses one byte if a sign is found, so it ends up
                // as the digit count passed to the reader.
                int l = iLen;
                // The field's current bytes are copied and overwritten by the store call; that
                // copy is the return value.
                byte[] store = ToByteData(pArray, iBytes);
                byte[] from = ToByteData(pAlpha, iLen);

                // For packed fields UACC is 0x40; display fields use 0x80. The settings value is
                // read according to the kind of field.
                int WCP_UACC = 0x40;
                bool IS_UACC = (settings & WCP_UACC) != 0;

                // pAlpha must hold at least one byte, since CheckSign reads the first byte
                // unconditionally. A leading + or - makes the text read as leading-separate. For
                // -1234 with iLen 5, l becomes 4 and LoadDisplayLS reads four digits after the
                // sign.
                if (CheckSign (from))
                {
                    l--;
                    v = BigDecimal.LoadDisplayLS(from, 0, l, 0 - iAlignment);
                }
                else
                    v = BigDecimal.LoadDisplayU(from, 0, l, 0 - iAlignment);

                // How the text was read, signed or unsigned, is independent of the field's sign
                // type; only the store routine follows iSign.
                if (iSign == I2T_unsigned)
                    BigDecimal.StoreComp3U(v, store, 0, iSize, 0 - iAlignment);
                else
                {
                    // The UACC bit selects StoreComp3SA instead of StoreComp3S; the alternate sign
                    // bits are not read when storing.
                    if (IS_UACC)
                        BigDecimal.StoreComp3SA(v, store, 0, iSize, 0 - iAlignment);
                    else
                        BigDecimal.StoreComp3S(v, store, 0, iSize, 0 - iAlignment);
                }

                return store;
            }

            /// <summary>
            /// Store Comp6
            /// </summary>
            /// <param name="pArray">Comp6 to store</param>
            /// <param name="pAlpha">Alpha containing value to store</param>
            /// <param name="iBytes">Bytes to store</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Bytes</returns>
            public static Byte[] StoreComp6 (Array pArray, Array pAlpha, int iBytes, int iLen, int iSize,
                                                 int iAlignment, int iSign, int settings)
            {
                BigDecimal v;
                int l = iLen;
                byte[] store = ToByteData(pArray, iBytes);
                byte[] from = ToByteData(pAlpha, iLen);

                // Same sign detection and digit count as StoreComp3.
                if (CheckSign (from))
                {
                    l--;
                    v = BigDecimal.LoadDisplayLS(from, 0, l, 0 - iAlignment);
                }
                else
                    v = BigDecimal.LoadDisplayU(from, 0, l, 0 - iAlignment);

                // Unsigned fields use the Comp6 writer, while signed ones are written by the
                // signed Comp3 routines, mirroring how LoadComp6 hands signed fields to LoadComp3.
                if (iSign == I2T_unsigned)
                    BigDecimal.StoreComp6(v, store, 0, iSize, 0 - iAlignment);
                else
                {
                    int WCP_UACC = 0x40;
                    bool IS_UACC = (settings & WCP_UACC) != 0;
                    if (IS_UACC)
                        BigDecimal.StoreComp3SA(v, store, 0, iSize, 0 - iAlignment);
                    else
                        BigDecimal.StoreComp3S(v, store, 0, iSize, 0 - iAlignment);
                }
                return store;
            }

            /// <summary>
            /// Store Comp5
            /// </summary>
            /// <param name="pArray">Comp5 to store</param>
            /// <param name="pAlpha">Alpha containing value to store</param>
            /// <param name="iBytes">Bytes to store</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Bytes</returns>
            public static Byte[] StoreComp5 (Array pArray, Array pAlpha, int iBytes, int iLen, int iSize,
                                                 int iAlignment, int iSign, int settings)
            {
                BigDecimal v;
                int l = iLen;
                byte[] store = ToByteData(pArray, iBytes);
                byte[] from = ToByteData(pAlpha, iLen);

                if (CheckSign (from))
                {
                    l--;
                    v = BigDecimal.LoadDisplayLS(from, 0, l, 0 - iAlignment);
                }
                else
                    v = BigDecimal.LoadDisplayU(from, 0, l, 0 - iAlignment);

                // The binary writers receive both the byte width iBytes and the digit count iSize.
                // UACC and the alternate sign have no effect here.
                if (iSign == I2T_unsigned)
                    BigDecimal.StoreComp5U(v, store, 0, iBytes, iSize, 0 - iAlignment);
                else
                    BigDecimal.StoreComp5S(v, store, 0, iBytes, iSize, 0 - iAlignment);
                return store;
            }

            /// <summary>
            /// Store CompX
            /// </summary>
            /// <param name="pArray">CompX to store</param>
            /// <param name="pAlpha">Alpha containing value to store</param>
            /// <param name="iBytes">Bytes to store</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Bytes</returns>
            public static Byte[] StoreCompX (Array pArray, Array pAlpha, int iBytes, int iLen, int iSize,
                                                 int iAlignment, int iSign, int settings)
            {
                BigDecimal v;
                int l = iLen;
                byte[] store = ToByteData(pArray, iBytes);
                byte[] from = ToByteData(pAlpha, iLen);

                // The leading sign is counted here. Whether the text is read as signed depends
                // on whether a sign was found, not on iSign. The stored form then depends on
                // iSign alone.
                bool fSigned = CheckSign (from);
                if (fSigned)
                    l--;

                // Both branches read the text identically; only the writer differs.
                if (iSign == I2T_unsigned)
                {
                    v = fSigned ? BigDecimal.LoadDisplayLS(from, 0, l, 0 - iAlignment) : BigDecimal.LoadDisplayU(from, 0, l, 0 - iAlignment);
                    BigDecimal.StoreCompXU(v, store, 0, iBytes, iSize, 0 - iAlignment);
                }
                else
                {
                    v = fSigned ? BigDecimal.LoadDisplayLS(from, 0, l, 0 - iAlignment) : BigDecimal.LoadDisplayU(from, 0, l, 0 - iAlignment);
                    BigDecimal.StoreCompXS(v, store, 0, iBytes, iSize, 0 - iAlignment);
                }
                return store;
            }

            /// <summary>
            /// Store SOLBENOR Comp2
            /// </summary>
            /// <param name="pArray">SOLBENOR Comp2 to store</param>
            /// <param name="pAlpha">Alpha containing value to store</param>
            /// <param name="iBytes">Bytes to store</param>
            /// <param name="iLen">Number of bytes in Alpha containing value</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Bytes</returns>
            public static Byte[] StoreSOLBENORComp2 (Array pArray, Array pAlpha, int iBytes, int iLen, int iSize,
                                                    int iAlignment, int iSign, int settings)
            {
                BigDecimal v;
                int l = iLen;
                byte[] store = ToByteData(pArray, iBytes);
                byte[] from = ToByteData(pAlpha, iLen);

                // Same leading-sign detection as the other stores: the sign byte is not counted in
                // l.
                if (CheckSign (from)) {
                    l--;
                    v = BigDecimal.LoadDisplayLS (from, 0, l, 0  - iAlignment);
                } else {
                    v = BigDecimal.LoadDisplayU (from, 0, l, 0  - iAlignment);
                }

                // Every nonzero iSign uses the signed writer, and settings has no effect here.
                if (iSign == I2T_unsigned) {
                    BigDecimal.StoreComp2SolbenorU (v,store, 0, iSize, 0 - iAlignment);
                } else {
                    BigDecimal.StoreComp2SolbenorS (v, store, 0, iSize, 0 - iAlignment);
                }
                
                return store;
            }

            /// <summary>
            /// Store a Display value
            /// </summary>
            /// <param name="pArray">Display value to store</param>
            /// <param name="pAlpha">Alpha containing value to store</param>
            /// <param name="iBytes">Bytes to store</param>
            /// <param name="iSize">Number of digits</param>
            /// <param name="iAlignment">Number of decimal digits</param>
            /// <param name="iSign">Sign type</param>
            /// <param name="settings">Settings flags</param>
            /// <returns>Bytes</returns>
            public static Byte[] StoreDisplay (Array pArray, Array pAlpha, int iBytes, int iLen, int iSize,
                                                   int iAlignment, int iSign, int settings)
            {
                BigDecimal v;
                byte[] store = ToByteData(pArray, iBytes);
                byte[] from = ToByteData(pAlpha, iLen);

                // As in LoadDisplay, display fields take UACC from bit 0x80.
                int WCP_UACC = 0x80;
                bool IS_UACC = (settings & WCP_UACC) != 0;

                // Sign overpunch is 0x20, the bit that LoadDisplay tests.
                int WCP_SIGNOVERPUNCH = 0x20;
                bool IS_SIGNOVERPUNCH = (settings & WCP_SIGNOVERPUNCH) != 0;

                int WCP_ALTSIGN = 0xE000 << 1;
                bool IS_ALTSIGN = (settings & WCP_ALTSIGN) != 0;

                // Bits 14 to 16 are decoded the same way as in the loaders, with LHcsNSScs when
                // none are set.
                Info.OemSigns altSignType = Info.OemSigns.LHcsNSScs;
                if (IS_ALTSIGN) altSignType = (Info.OemSigns)((settings & WCP_ALTSIGN) >> 14);

                // The length passed to the reader is computed inline here, iLen - 1 after a sign,
                // rather than through a separate counter.
                if (CheckSign (from))
                    v = BigDecimal.LoadDisplayLS(from, 0, iLen - 1, 0 - iAlignment);
                else
                    v = BigDecimal.LoadDisplayU(from, 0, iLen, 0 - iAlignment);

                // The switch has no default, so an iSign outside the five codes writes nothing and
                // the unchanged copy of the field is returned.
                switch (iSign)
                {
                    case I2T_unsigned:
                        // Unsigned display uses the E writer under UACC and the plain writer
                        // otherwise.
                        if (IS_UACC)
                            BigDecimal.StoreDisplayUE(v, store, 0, iSize, 0 - iAlignment);
                        else
                            BigDecimal.StoreDisplayU(v, store, 0, iSize, 0 - iAlignment);
                        break;
                    case I2T_sign_trail_inc:
                        // Precedence matches LoadDisplay: UACC first, then overpunch, then the
                        // alternate sign.
                        if (IS_UACC)
                        {
                            if (IS_SIGNOVERPUNCH)
                                BigDecimal.StoreDisplayTIEA(v, store, 0, iSize, 0 - iAlignment);
                            else
                                BigDecimal.StoreDisplayTIE(v, store, 0, iSize, 0 - iAlignment);
                        }
                        else if (IS_SIGNOVERPUNCH)
                            BigDecimal.StoreDisplayTHA(v, store, 0, iSize, 0 - iAlignment);
                        else
                        {
                            // Unlike LoadDisplay, where LHX shares the LI reader, the store side
                            // has a separate Realia writer for LHX. LH, and any value not listed,
                            // falls back to the TH writer.
                            switch(altSignType)
                            {
                                case Info.OemSigns.LIMbp:
                                    BigDecimal.StoreDisplayTIMbp(v, store, 0, iSize, 0 - iAlignment);
                                    break;
                                case Info.OemSigns.LHX:
                                    BigDecimal.StoreDisplayTIRealia(v, store, 0, iSize, 0 - iAlignment);
                                    break;
                                case Info.OemSigns.LHcsNSScs:
                                    BigDecimal.StoreDisplayTI(v, store, 0, iSize, 0 - iAlignment);
                                    break;
                                case Info.OemSigns.LH:
                                default:
                                    BigDecimal.StoreDisplayTH(v, store, 0, iSize, 0 - iAlignment);
                                    break;
                            }
                        }
                        break;
                    case I2T_sign_lead_inc:
                        if (IS_UACC)
                        {
                            if (IS_SIGNOVERPUNCH)
                                BigDecimal.StoreDisplayLIEA(v, store, 0, iSize, 0 - iAlignment);
                            else
                                BigDecimal.StoreDisplayLIE(v, store, 0, iSize, 0 - iAlignment);
                        }
                        else if (IS_SIGNOVERPUNCH)
                            BigDecimal.StoreDisplayLHA(v, store, 0, iSize, 0 - iAlignment);
                        else
                        {
                            // Leading counterpart of the trailing switch above, with the same
                            // mapping from sign convention to writer.
                            switch(altSignType)
                            {
                                case Info.OemSigns.LIMbp:
                                    BigDecimal.StoreDisplayLIMbp(v, store, 0, iSize, 0 - iAlignment);
                                    break;
                                case Info.OemSigns.LHX:
                                    BigDecimal.StoreDisplayLIRealia(v, store, 0, iSize, 0 - iAlignment);
                                    break;
                                case Info.OemSigns.LHcsNSScs:
                                    BigDecimal.StoreDisplayLI(v, store, 0, iSize, 0 - iAlignment);
                                    break;
                                case Info.OemSigns.LH:
                                default:
                                    BigDecimal.StoreDisplayLH(v, store, 0, iSize, 0 - iAlignment);
                                    break;
                            }
                        }
                        break;
                    // Separate-sign fields ignore overpunch and the alternate sign; only UACC
                    // switches to the E writer.
                    case I2T_sign_trail_sep:
                        if (IS_UACC)
                            BigDecimal.StoreDisplayTSE(v, store, 0, iSize, 0 - iAlignment);
                        else
                            BigDecimal.StoreDisplayTS(v, store, 0, iSize, 0 - iAlignment);
                        break;
                    case I2T_sign_lead_sep:
                        if (IS_UACC)
                            BigDecimal.StoreDisplayLSE(v, store, 0, iSize, 0 - iAlignment);
                        else
                            BigDecimal.StoreDisplayLS(v, store, 0, iSize, 0 - iAlignment);
                        break;
                }

                // Returns the copy of the field bytes with the new value written in, or untouched
                // if iSign matched no case.
                return store;
            }

            #endregion

            /// <summary>
            /// True only when the first byte is an ASCII + or -. A leading space, digit or any
            /// other byte counts as unsigned. A null or empty array throws, because element 0 is
            /// read directly.
            /// </summary>
            public static bool CheckSign (byte[] pAlpha)
            {
                return (pAlpha[0] == '+' || pAlpha[0] == '-');
            }
        }

        /// <summary>
        /// Shows Boolean fields as B'...' bit strings and parses such strings back, for
        /// byte-per-bit display fields and for packed bit fields.
        /// </summary>
        public class EEBoolean
        {
            #region Core Load/Store Functions

            /// <summary>
            /// Reads nSize bytes; the decoded uint is widened to ulong for Format.
            /// </summary>
            public static String LoadDisplay(Array pArray, int nSize)
            {
                byte[] load = ToByteData(pArray, nSize);
                uint v = COBOLBoolean.Load32bitBoolDisplay(load, 0, nSize);
                return Format(v, nSize);
            }
			
            public static String LoadBIT(Array pArray, int nSize, int nBitOff)
            {
				// Copies just enough whole bytes to cover bits nBitOff through nBitOff + nSize -
				// 1, rounding up. With nBitOff 3 and nSize 10, (3 + 10 + 7) / 8 gives 2 bytes;
				// with nBitOff 0 and nSize 8, the result is 1 byte.
				byte[] load = ToByteData(pArray, (nBitOff + nSize + 7) / 8);
                ulong v = COBOLBoolean.Load32bitBoolBit(load, 0, nBitOff, nSize);
                return Format(v, nSize);
            }

            public static byte[] StoreDisplay(Array pArray, int nSize, string sValue)
            {
                byte[] store = ToByteData(pArray, nSize);
                // Parses the text through Encode before writing nSize bytes into the copy of the
                // field.
                uint v = Encode(sValue);
                COBOLBoolean.Store32bitBoolDisplay(v, store, 0, nSize);
                return store;
            }

            public static byte[] StoreBIT(Array pArray, int nSize, int nBitOff, string sValue)
            {
                // Uses the same rounded-up byte count as LoadBIT, so bits in the covered bytes
                // outside the field come from the copied original bytes.
                byte[] store = ToByteData(pArray, (nBitOff + nSize + 7) / 8);
                uint v = Encode(sValue);
                COBOLBoolean.Store32bitBoolBit(v, store, 0, nBitOff, nSize);
                return store;
            }

            /// <summary>
            /// Accepts the form produced by Format, so output from a load can be fed straight back.
            /// </summary>
            private static uint Encode(string sValue)
            {
            	// Lowercasing happens first, so both B' and b' prefixes match the checks below.
            	sValue = sValue.ToLower();

            	if (sValue.StartsWith("b'") || sValue.StartsWith("b\""))
            	{
            		sValue = sValue.Substring(2);					
            	}
            	// The double quote is trimmed before the single quote, and whitespace last. With
            	// B'1011', the prefix is removed, leaving 1011', and the trailing quote goes next,
            	// leaving 1011.
            	sValue = sValue.TrimEnd('\"');
            	sValue = sValue.TrimEnd('\'');
            	sValue = sValue.Trim();
                return COBOLBoolean.LoadString32(sValue);
            }

            /// <summary>
            /// Renders nBits bits of the value and wraps them as B'...'; the uppercase B is
            /// accepted back by Encode because it lowercases its input.
            /// </summary>
            private static string Format(ulong ulValue, int nBits)
            {
                string s = COBOLBoolean.ConvertToString(ulValue, nBits);
                return "B'" + s + "'";
            }

            #endregion
        }

		/// <summary>
		/// Runs the program's code set conversion over a slice of a copied buffer, in either
		/// direction, through one CODESET instance.
		/// </summary>
		public class EECodeset
		{
			/// <summary>
			/// Direction codes passed as the first argument of DOT_NET_CODESET: 1 for AlphaToEBCDIC
			/// and 0 for EBCDICToString.
			/// </summary>
			const uint CSET_ATOE  = 1;
			const uint CSET_ETOA  = 0;
			
			/// <summary>
			/// A single static instance is shared by both methods and by every caller.
			/// </summary>
			static QuabeVex.COBOL.FileHandler.CODESET _codeset = new QuabeVex.COBOL.FileHandler.CODESET();

			/// <summary>
			/// Returns the whole copy, not just the converted slice; the first soff bytes come back
			/// as copied. With soff 4 and slen 6, a 10-byte array is returned with bytes 4 to 9
			/// converted.
			/// </summary>
			public static byte[] AlphaToEBCDIC (Array array, int soff, int slen)
			{
				// The first soff plus slen bytes are copied, and the conversion starts at soff,
				// so soff plus slen fits within the copy.
				byte[] store = ToByteData(array, soff + slen);
				// Reference points the conversion at offset soff of the copy, and the copy is what
				// gets returned, so the converted bytes end up in that array.
				_codeset.DOT_NET_CODESET(CSET_ATOE, (uint) slen, new Reference(store, soff));
				return store;
			}
			
			
			/// <summary>
			/// Converts the slice in a copied buffer, then turns only those slen bytes into text.
			/// </summary>
			public static String EBCDICToString (Array array, int soff, int slen)
			{
				String s = string.Empty;
				// The copy must reach soff + slen bytes so that the slice starting at soff lies
				// within it.
				byte[] store = ToByteData(array, soff + slen);
				_codeset.DOT_NET_CODESET(CSET_ETOA, (uint) slen, new Reference(store, soff));

				// The string is read from the same offset and length that were converted, so the
				// unconverted leading bytes are left out of it.
				s = Helper.MoveAlphaToString (store, soff, slen);
				return s;
			}
		}
    }
}
