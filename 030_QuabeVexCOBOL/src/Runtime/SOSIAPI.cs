using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using System;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Runtime APIs CBL_DBCS_EBC_2_ASC_STRIPSOSI, CBL_DBCS_ASC_2_EBC_ADDSOSI, CBL_DBCS_ASC_STRIPSOSI and CBL_DBCS_ASC_ADDSOSI. 
    /// Defines methods for converting mixed SI/SO characters to and from ASCII or EBCDIC character sets.
    /// </summary>
    /// <remarks>
    /// This is a Visual COBOL API and is not part of the ANSI (85,89 or 2002) standard.
    /// </remarks>
    [CLSCompliant(false)]
    [Callable]
    public class SOSIAPI
    {
        /// <summary>
        /// These return codes are the documented RETURN-CODE values: 0 OK, 1 target too short, 2
        /// malformed source.
        /// </summary>
        private const int SOSI_success = 0;
        private const int SOSI_errlen = 1;
        private const int SOSI_errother = 2;

        /// <summary>
        /// These are the shift-out and shift-in control bytes that bracket double-byte runs.
        /// </summary>
        private const byte SO_char = 0x0e;
        private const byte SI_char = 0x0f;

        /// <summary>
        /// Convert a mixed SI/SO EBCDIC Pic X field to ASCII
        /// </summary>
        /// <param name="src">Source</param>
        /// <param name="slen">Source length</param>
        /// <param name="tgt">Target</param>
        /// <param name="tlen">Target length</param>
        /// <param name="clen">Optional PIC 9(9) comp-5 field. 
        /// <para>If provided, by setting this field to the address of a binary( native) numeric field, such as 
        /// X"08040  COMP-5, LK-COUNT., returns the number of target bytes actually required.</para>
        /// </param>
        /// <returns>0 if all OK.
        /// <para>1 if the target field (tgt) is too short to complete the operation.The tgt field is not modified.</para>
        /// <para>2 if an unexpected error was encountered, for example the source field (src) is badly formed.</para>
        /// </returns>
        /// <remarks>
        /// This is a Visual COBOL API and is not part of the ANSI (85,89 or 2002) standard.  
        /// <para>The returned value is a PIC 9(9) comp-5.</para>
        /// </remarks>
        [Callable]
        public static int CBL_DBCS_EBC_2_ASC_STRIPSOSI(Reference src, UInt32 slen, Reference tgt, UInt32 tlen, Reference clen)
        {
            // Need to convert the source bytes from EBCDIC to ASCII before stripping off the SI-SO
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            // The conversion yields a new slen-byte buffer, so the caller's source is left
            // unchanged while the stripping runs on the converted copy.
            return CBL_DBCS_ASC_STRIPSOSI(
                new Reference(CodePage.CodeSetConvert(CodeSetFunction.CS_EBCDIC_SB, src.Bytes, src.Index, (int)slen, ru), 0, (int)slen),
                slen, tgt, tlen, clen);
        }

        /// <summary>
        /// Convert an ASCII Pic X field with SI-SO characters to mixed EBCDIC  
        /// </summary>
        /// <param name="src">Source</param>
        /// <param name="slen">Source length</param>
        /// <param name="tgt">Target </param>
        /// <param name="tlen">Target length</param>
        /// <param name="clen">Optional PIC 9(9) comp-5 field. 
        /// <para>If provided, by setting this field to the address of a binary( native) numeric field, such as 
        /// X"08040  COMP-5, LK-COUNT., returns the number of target bytes actually required.</para>
        /// </param>
        /// <returns>0 if all OK.
        /// <para>1 if the target field (tgt) is too short to complete the operation.The tgt field is not modified.</para>
        /// <para>2 if an unexpected error was encountered, for example the source field (src) is badly formed.</para>
        /// </returns>
        /// <remarks>
        /// This is a Visual COBOL API and is not part of the ANSI (85,89 or 2002) standard.  
        /// <para>The returned value is a PIC 9(9) comp-5.</para>
        /// </remarks>
        [Callable]
        public static int CBL_DBCS_ASC_2_EBC_ADDSOSI(Reference src, UInt32 slen, Reference tgt, UInt32 tlen, Reference clen)
        {
            // Need to add the SI-SO before converting the source bytes to EBCDIC
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            // A scratch field is supplied when none is given, because the required length is
            // needed to know how many target bytes to convert.
            if (clen.IsNull)
            {
                clen = new Reference(4); // make sure we can get length
            }
            int retcode = CBL_DBCS_ASC_ADDSOSI(src, slen, tgt, tlen, clen);
            if (retcode == 0)
            {
                // Only the bytes actually written are converted. Any target bytes past that count
                // are left as they were.
                CodePage.CodeSetConvert(CodeSetFunction.CS_SB_EBCDIC, tgt, (int)clen.Get4Comp5(), ru);
            }
            return retcode;
        }

        /// <summary>
        /// Strip SO/SI characters from an ASCII PIC X field
        /// </summary>
        /// <param name="src">Source </param>
        /// <param name="slen">The total length of the src field </param>
        /// <param name="tgt">Target</param>
        /// <param name="tlen">Target length </param>
        /// <param name="clen">Optional PIC 9(9) comp-5 field 
        ///  <para>If provided, by setting this field to the address of a binary( native) numeric field, such as 
        /// X"08040  COMP-5, LK-COUNT., returns the number of target bytes actually required.</para>
        /// </param>
        /// <returns>0 if all OK.
        /// <para>1 if the target field (tgt) is too short to complete the operation.The tgt field is not modified.</para>
        /// <para>2 if an unexpected error was encountered, for example the source field (src) is badly formed.</para>
        /// </returns>
        /// <remarks>
        /// This is a Visual COBOL API and is not part of the ANSI (85,89 or 2002) standard.  
        /// <para>The returned value is a PIC 9(9) comp-5.</para>
        /// </remarks>
        [Callable]
        public static int CBL_DBCS_ASC_STRIPSOSI(Reference src, UInt32 slen, Reference tgt, UInt32 tlen, Reference clen)
        {
            // The first pass only counts bytes, so tgt is never written when the target is too
            // short or the source is malformed.
            int target = 0;
            bool db = false;
            // First, work out how many bytes are needed in the target field
            for (int i = 0; i < slen; i++)
            {
                // SO switches into double-byte mode only when not already in it, and SI switches
                // out only when in it. Any other occurrence is copied as data.
                if ((src[i] == SO_char && !db) || (src[i] == SI_char && db))
                {
                    db = !db;
                    continue;
                }
                // Shift bytes cost nothing in the output. For example, "A SO d1 d2 SI B" (6 bytes)
                // needs 4 target bytes.
                target += db ? 2 : 1;
                if (db)
                {
                    // A double-byte run that ends on an odd byte has no second half, so it is
                    // treated as a malformed source.
                    if (++i >= slen)
                    {
                        return SOSI_errother;
                    }
                }
            }
            if (!clen.IsNull)
            {
                // The required length is reported even when the call then fails with 1, so the
                // caller can resize and retry.
                clen.Put4Comp5((uint)target);
            }
            if (target > tlen)
            {
                return SOSI_errlen;
            }
            // Now re-set the variables needed to count the number of output bytes for the target field
            target = 0;
            db = false;
            for (int i = 0; i < slen; i++)
            {
                if ((src[i] == SO_char && !db) || (src[i] == SI_char && db))
                {
                    db = !db;
                    continue;
                }
                tgt[target++] = src[i];
                if (db)
                {
                    tgt[target++] = src[++i];
                }
            }
            return SOSI_success;
        }

        /// <summary>
        /// Add SI-SO characters to an ASCII Pic X field
        /// </summary>
        /// <param name="src">Source </param>
        /// <param name="slen">Source length </param>
        /// <param name="tgt">Target</param>
        /// <param name="tlen">Target length</param>
        /// <param name="clen">Optional PIC 9(9) comp-5 field 
        ///  <para>If provided, by setting this field to the address of a binary( native) numeric field, such as 
        /// X"08040  COMP-5, LK-COUNT., returns the number of target bytes actually required.</para>
        /// </param>
        /// <returns>0 if all OK.
        /// <para>1 if the target field (tgt) is too short to complete the operation.The tgt field is not modified.</para>
        /// <para>2 if an unexpected error was encountered, for example the source field (src) is badly formed.</para>
        /// </returns>
        /// <remarks>
        /// This is a Visual COBOL API and is not part of the ANSI (85,89 or 2002) standard.  
        /// <para>The returned value is a PIC 9(9) comp-5.</para>
        /// </remarks>
        [Callable]
        public static int CBL_DBCS_ASC_ADDSOSI(Reference src, UInt32 slen, Reference tgt, UInt32 tlen, Reference clen)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int target = 0;
            bool currentDoubleByte = false;
            bool nextDoubleByte;
            // First, work out how many bytes are needed in the target field
            for (int i = 0; i < slen; i++)
            {
                // DBCSChar.IsFirstDBCS decides from the current code set whether this byte starts
                // a double-byte pair.
                nextDoubleByte = DBCSChar.IsFirstDBCS(src.Bytes, src.Index + i, ru);
                if (currentDoubleByte != nextDoubleByte)
                {
                    // Each change between single-byte and double-byte text costs one SO or SI
                    // byte.
                    target++;
                    currentDoubleByte = nextDoubleByte;
                }
                target += (currentDoubleByte ? 2 : 1);
                if (currentDoubleByte)
                {
                    if (++i >= slen)
                    {
                        return SOSI_errother;
                    }
                }
            }
            // A source ending inside double-byte text needs a closing SI. For example, "A d1 d2 B"
            // needs 1+1+2+1+1 = 6 bytes, and "A d1 d2" needs 1+1+2+1 = 5.
            if (currentDoubleByte)
            {
                target++;
            }
            if (!clen.IsNull)
            {
                clen.Put4Comp5((uint)target);
            }
            if (target > tlen)
            {
                return SOSI_errlen;
            }
            // Now re-set the variables needed to count the number of output bytes for the target field
            target = 0;
            currentDoubleByte = false;
            for (int i = 0; i < slen; i++)
            {
                nextDoubleByte = DBCSChar.IsFirstDBCS(src.Bytes, src.Index + i, ru);
                if (currentDoubleByte != nextDoubleByte)
                {
                    tgt[target++] = (nextDoubleByte ? SO_char : SI_char);
                    currentDoubleByte = nextDoubleByte;
                }
                tgt[target++] = src[i];
                if (nextDoubleByte)
                {
                    tgt[target++] = src[++i];
                }
            }
            if (currentDoubleByte)
            {
                tgt[target++] = SI_char;
            }
            return SOSI_success;
        }
    }
}
