/*
 * Exposes routines that COBOL programs call by name to convert and classify character data. They
 * cover ASCII/EBCDIC conversion, multi-byte and DBCS checks, case folding, ANSI/OEM conversion and
 * CCSID conversion. Each routine fetches the current run unit on every call, because code page,
 * DBCS settings, mapping hooks and tracing all live there. Byte data arrives as Reference values
 * (a backing array plus a start index). Routines with API tracing emit an entry event before the
 * work and an exit event after it, but only when the API flag is set and the trace level is at
 * most 1.
 */
namespace QuabeVex.COBOL.Runtime
{
    using System;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.Common;
    using Array = System.Array;
    using Buffer = System.Buffer;
    using Converter = System.Convert;
    using Encoding = System.Text.Encoding;

    /// <summary>
    ///  This class offers an API that is callable from Cobol programs
    /// </summary>
    [CLSCompliant(false)] //since we use 16,32 and 64 bit values and parameters
    [Callable]
    public class CharAPI
    {
        /************************************
         * ASCII - EBCDIC conversion routines
         ***********************************/

        /// <summary>
        /// Copies the source to the target and converts the target in place
        /// from ASCII to EBCDIC.
        /// </summary>
        [Callable]
        public static void CBL_ASC_2_EBC(Reference source, Reference target, int length)
        {
            // The run unit is fetched per call because CodeSetConvert takes its conversion state
            // from it rather than from this class.
            RunUnit ru = RunUnit.GetCurrentRunUnit();

            // The copy must come first: CodeSetConvert rewrites only the target in place, so the
            // source bytes keep their original encoding. The same byte count drives both the copy
            // and the conversion.
            Buffer.BlockCopy(
                source.Bytes, source.Index,
                target.Bytes, target.Index,
                length);

            // CS_SB_EBCDIC selects the single-byte ASCII-to-EBCDIC direction for the bytes just
            // copied.
            CodePage.CodeSetConvert(CodeSetFunction.CS_SB_EBCDIC, target,
                                    length, ru);
        }

        /// <summary>
        /// Copies the source to the target and converts the target in place
        /// from EBCDIC to ASCII.
        /// </summary>
        [Callable]
        public static void CBL_EBC_2_ASC(Reference source, Reference target, int length)
        {
            // Same copy-then-convert order as CBL_ASC_2_EBC, only in the opposite direction.
            RunUnit ru = RunUnit.GetCurrentRunUnit();

            Buffer.BlockCopy(
                    source.Bytes, source.Index,
                    target.Bytes, target.Index,
                    length);

            // CS_EBCDIC_SB selects the single-byte EBCDIC-to-ASCII direction.
            CodePage.CodeSetConvert(CodeSetFunction.CS_EBCDIC_SB, target,
                                    length, ru);
        }

        /// <summary>
        /// Copies the source to the target and converts the target in place
        /// from double-byte ASCII to double-byte EBCDIC.
        /// </summary>
        [Callable]
        public static void CBL_PURE_DBCS_ASC_2_EBC(Reference source, Reference target,
                                                   int length)
        {
            // The run unit supplies the conversion state that CodeSetConvert uses for the
            // double-byte case.
            RunUnit ru = RunUnit.GetCurrentRunUnit();

            // length here is a byte count, as BlockCopy always copies bytes, not a count of
            // double-byte characters.
            Buffer.BlockCopy(
                source.Bytes, source.Index,
                target.Bytes, target.Index,
                length);

            // CS_DB_EBCDIC selects the double-byte ASCII-to-EBCDIC direction for the copied bytes.
            CodePage.CodeSetConvert(CodeSetFunction.CS_DB_EBCDIC, target,
                                    length, ru);
        }

        /// <summary>
        /// Copies the source to the target and converts the target in place
        /// from double-byte EBCDIC to double-byte ASCII.
        /// </summary>
        [Callable]
        public static void CBL_PURE_DBCS_EBC_2_ASC(Reference source, Reference target,
                                                   int length)
        {
            // Mirrors CBL_PURE_DBCS_ASC_2_EBC with the conversion reversed.
            RunUnit ru = RunUnit.GetCurrentRunUnit();

            Buffer.BlockCopy(
                source.Bytes, source.Index,
                target.Bytes, target.Index,
                length);

            // CS_EBCDIC_DB selects the double-byte EBCDIC-to-ASCII direction.
            CodePage.CodeSetConvert(CodeSetFunction.CS_EBCDIC_DB, target,
                                    length, ru);
        }

        /// <summary>
        /// Fills target with the EBCDIC-to-ASCII table by asking CodeSetConvert for CS_GET_E2A
        /// instead of converting data, so no source is involved.
        /// </summary>
        [Callable]
        public static void CBL_GET_E2A_TABLE(Reference target)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            // A fixed 256 gives one entry per possible byte value, so the caller's target area
            // must hold at least 256 bytes.
            int length = 256;

            CodePage.CodeSetConvert(CodeSetFunction.CS_GET_E2A, target,
                                    length, ru);
        }

        /// <summary>
        /// Counterpart of CBL_GET_E2A_TABLE that fills target with the ASCII-to-EBCDIC table.
        /// </summary>
        [Callable]
        public static void CBL_GET_A2E_TABLE(Reference target)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int length = 256;

            CodePage.CodeSetConvert(CodeSetFunction.CS_GET_A2E, target,
                                    length, ru);
        }

        /// <summary>
        /// Sets a single code set conversion by passing the code set index on to
        /// the mapping routine registered with the current run unit.
        /// </summary>
        /// <param name="mfcodeset">Is the code set index</param>
        [Callable]
        public static void CBL_CODESET_SET_MAPPING(Reference mfcodeset)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();

            // The mapping routine is a procedure pointer stored on the run unit; when none is
            // registered the call silently does nothing.
            ProcedurePointer pp = ru.CodeSetSetMapping;

            if (pp != null)
                pp.call(0, new object[] { mfcodeset });
        }

        /// <summary>
        /// Reports the size of the first multi-byte character in buffer. It returns 2 for any
        /// non-zero flags, 1 for an invalid character and 0 on success. On success, both bytes of
        /// returnParam receive the size.
        /// </summary>
        [Callable]
        public static int CBL_MBCS_CHAR_LEN(Reference returnParam, Reference buffer,
                                            uint buffLen, uint flags)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            byte hiByte, loByte;

            // The bytes are read before flags are checked, so buffLen must fit the buffer even
            // when the call is then rejected.
            byte[] charArray = buffer.GetBytes((int)buffLen);

            if (flags != 0)
            { // unsupported...
                return 2;
            }

            if (buffLen == 0)
            {
                // An empty buffer is not an error: both result bytes become 0 and the routine
                // returns 0.
                loByte = hiByte = /* doc_spec says this... */ 0;
            }
            else
            {
                // Only the character at position 0 is measured; buffLen merely bounds how far
                // GetCharSize may look.
                int charSize = DBCSChar.GetCharSize(charArray, 0,
                                                    (int)buffLen, ru);
                // A negative size is GetCharSize's signal for an invalid sequence; returnParam is
                // left untouched in that case.
                if (charSize < 0)
                {
                    return 1; // invalid MBCS char detected...
                }

                loByte = (byte)charSize;
                hiByte = loByte;
            }

            // The same size goes into both bytes, so a double-byte character yields 2 in
            // returnParam[0] and in returnParam[1].
            returnParam[0] = loByte;
            returnParam[1] = hiByte;

            return 0;
        }

        /// <summary>
        ///  Use CBL_CLASSIFY_DBCS_CHAR to determine if a byte within a string which consists of a mixture 
        ///  of single-byte and double-byte characters is an individual byte (a single-byte character) or 
        ///  part of a DBCS character. It does not, however, perform any validation. If the byte at the specified 
        ///  position in the string is part of a DBCS character, the return value is 2. 
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="start"></param>
        /// <param name="ret"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_CLASSIFY_DBCS_CHAR(Reference buffer, Reference offset,
            Reference start, ref byte ret)
        {
            // Starts at 1, so with DBCS disabled the buffer is never read and ret is always 1.
            int charSize = 1;

            if (DBCSChar.DbcsEnabled)
            {
                RunUnit ru = RunUnit.GetCurrentRunUnit();

                // offset and start are 1-based positions held as 2-byte COMP-X. whileIter counts
                // the bytes from the scan origin up to and including the start byte. For example,
                // offset 1 and start 3 gives offsets 0, chars 2 and whileIter 3.
                int offsets = offset.Get2CompX() - 1; // zero-based
                int chars = start.Get2CompX() - 1;    // zero-based
                int offsetsPos = offsets + buffer.Index;
                int whileIter = chars - offsets + 1;

                // If start lies before offset, whileIter is zero or negative, the loop never runs,
                // and charSize stays 1.
                while (whileIter-- > 0)
                {
                    // Each step classifies the byte at offsetsPos, looking at most 2 bytes ahead.
                    // A result of 2 means a lead byte, so the trailing byte is skipped and counted
                    // too. Example: offset 1, start 2, buffer beginning with a double-byte
                    // character. whileIter is 2, the first step sees size 2, consumes both bytes
                    // and leaves whileIter at 0, so ret becomes 2.
                    if ((charSize = DBCSChar.GetCharSize(buffer.Bytes, offsetsPos++, 2, ru)) == 2)
                    {
                        offsetsPos++; // advance past the next bytes, which belong to the same char...
                        whileIter--;
                    }
                }

                // An invalid (negative) or zero size from the last step is reported as a
                // single-byte character.
                if (charSize < 1)
                    charSize = 1;

                // The loop exits with whileIter at -1 exactly when the last double-byte character
                // ended on the start byte. Only then is start rewritten, receiving the 1-based
                // position of that character's second byte.
                if ((charSize == 2) &&
                    (++whileIter == 0)) // same as where we stopped...
                {
                    start.Put2CompX((ushort)(offsetsPos - buffer.Index));
                }

            }

            // ret carries the classification (1 or 2); the return value is always 0.
            ret = (byte)charSize;

            return 0;
        }

        [Callable]
        public static int CBL_VALIDATE_DBCS_STR(ref byte len, Reference buffer,
            ref byte valType)
        {
            // Wraps the single length byte in a one-byte Reference so the Reference overload can
            // read it via len[0].
            return CBL_VALIDATE_DBCS_STR(new Reference(1, len), buffer, ref valType);
        }

        [Callable]
        public static int CBL_VALIDATE_DBCS_STR(Reference len, Reference buffer,
            ref byte valType)
        {
            int index = 0;
            byte[] data; //dbcs data
            int dataLen; //dbcs data length
            bool ok = true; //dbcs data is ok
            byte lb, rb;

            RunUnit ru = RunUnit.GetCurrentRunUnit();

            // valType is in/out. A value of 2 means len is a 4-byte COMP-X length; it is then
            // treated as type 1. On return, 1 means valid and 0 means invalid.
            if (valType == 2)
            {
                dataLen = ((int)len.Get4CompX(0));
                valType = 1;
            }
            else
            {
                dataLen = len[0];
            }

            // This length check runs before the type check, so an oversized length returns 181
            // even for an unsupported type. A valType of 2 has already become 1 at this point.
            if (dataLen > buffer.Length)
                return 181;

            data = buffer.GetBytes(dataLen);

            // Any type other than 1, or a zero length, is rejected with 181 and valType unchanged.
            if ((valType != 1) || (dataLen <= 0))
            {
                return 181;
            }

            // Walks the data in two-byte steps. A pair that does not start a DBCS character passes
            // only as 00 00 or FF FF. One bad pair stops the scan.
            while (dataLen > 1 && ok)
            {
                if (DBCSChar.GetCharSize(data, index, 2, ru) != 2)
                {
                    lb = data[index];
                    rb = data[index + 1];

                    // only null or high-value pairs are accepted outside DBCS characters
                    if ((lb != 0 || rb != 0) && (lb != 255 || rb != 255))
                    {
                        ok = false;
                    }
                }

                dataLen -= 2;
                index += 2;
            }

            // An odd length leaves one byte over; for example, 5 bytes checks pairs at 0 and 2 and
            // then fails on the remainder. Both cases report invalid through valType, yet the
            // routine still returns 0.
            if ((dataLen == 1) || !ok)
            {
                valType = 0;
            }

            return 0;
        }

        [Callable]
        public static void CBL_XA1(Reference func, Reference buffer)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            byte[] xa;
        
            // func[0] selects the operation: 1 tests for a DBCS lead byte, while 2 and 3 widen one
            // byte into a double-byte character. Any other value does nothing.
            switch (func[0])
            {
                case 1:
                    {
                        // Function 1 clears buffer[0] when it is not a DBCS lead byte and
                        // otherwise leaves it as is.
                        if (!DBCSChar.IsFirstDBCS(buffer.Bytes, buffer.Index, ru))
                        {
                            buffer[0] = 0;
                        }
                        break;
                    }
                case 2:
                case 3:
                    {
                        // Function 3 sets the run-unit flag and never clears it, so later function
                        // 2 calls in the same run unit also use the double-byte space table.
                        if (3 == func[0])
                        {
                            ru.forceDbSpaceTableUsage = true;
                        }
                        // The single byte at buffer[0] is replaced by the two bytes of its
                        // double-byte form, so buffer must hold at least 2 bytes.
                        xa = DBCSChar.GetDBChar(buffer[0], ru.forceDbSpaceTableUsage);
                        buffer[0] = xa[0];
                        buffer[1] = xa[1];
                        break;
                    }
            }
        }

        [Callable]
        public static int PC_WIN_SET_CHARSET(int charset)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rt = ru.RtsTrace;
            // The same gate appears in every traced routine: the API trace flag must be set and
            // the trace level must be 1 or lower.
            bool traceApiOn = (rt.Flags & RTSTraceFlags.API) != 0 && rt.Level <= 1;
            if (traceApiOn)
            {
                rt.APIEntry(APIEvents.PC_WIN_SET_CHARSET, new object[] { charset });
            }
            int ret = 0;
            // The return value reports the previous setting (1 if the code page was OEM, otherwise
            // 0), so it is computed before the switch below changes it.
            if (ru.CurrentCodePage.Equals(CodePage.OEM))
            {
                ret = 1;
            }
            else
            {
                ret = 0;
            }
            // Only 1 selects OEM; 0 and every other value select ANSI.
            switch (charset)
            {
                case 0: // ANSI
                    ru.CurrentCodePage = CodePage.ANSI;
                    break;
                case 1: // OEM
                    ru.CurrentCodePage = CodePage.OEM;
                    break;
                default:
                    ru.CurrentCodePage = CodePage.ANSI;
                    break;
            }
            if (traceApiOn)
            {
                rt.APIExit(APIEvents.PC_WIN_SET_CHARSET, new object[] { ret });
            }
            return ret;
        }

        /// <summary>
        /// Converts to lower case.
        /// </summary>
        /// <param name="buffer">the buffer to convert.</param>
        /// <param name="length">the number of character to convert.</param>
        /// <returns>always 0.</returns>
        [Callable]
        public static int CBL_TOLOWER(Reference buffer, uint length)
        {
            int returnParam = 0;

            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rt = ru.RtsTrace;
            bool traceApiOn = (rt.Flags & RTSTraceFlags.API) != 0 && rt.Level <= 1;
            if (traceApiOn)
            {
                rt.APIEntry(APIEvents.CBL_TOLOWER,
                            new object[] {
                    length,
                    new TraceBinaryData(buffer, (int)length) }
                           );
            }
            // The bytes round-trip through a string decoded with the run unit's settings.
            // string.ToLower here follows the current culture, and PutString writes the result
            // back over the same length bytes.
            string s = buffer.GetString((int)length, ru).ToLower();
            buffer.PutString(s, (int)length, ru);
            if (traceApiOn)
            {
                rt.APIExit(APIEvents.CBL_TOLOWER,
                           new object[] {
                    returnParam,
                    new TraceBinaryData(buffer, (int)length) }
                          );
            }
            return returnParam;
        }

        /// <summary>
        /// Converts to upper case.
        /// </summary>
        /// <param name="buffer">the buffer to convert.</param>
        /// <param name="length">the number of character to convert.</param>
        /// <returns>always 0.</returns>
        [Callable]
        public static int CBL_TOUPPER(Reference buffer, uint length)
        {
            int returnParam = 0;

            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rt = ru.RtsTrace;
            bool traceApiOn = (rt.Flags & RTSTraceFlags.API) != 0 && rt.Level <= 1;
            if (traceApiOn)
            {
                rt.APIEntry(APIEvents.CBL_TOUPPER,
                            new object[] {
                    length,
                    new TraceBinaryData(buffer,(int)length) }
                           );
            }
            // Same round trip as CBL_TOLOWER, with string.ToUpper applied instead.
            string s = buffer.GetString((int)length, ru).ToUpper();
            buffer.PutString(s, (int)length, ru);
            if (traceApiOn)
            {
                rt.APIExit(APIEvents.CBL_TOUPPER,
                           new object[] {
                    returnParam,
                    new TraceBinaryData(buffer,(int)length) }
                          );
            }
            return returnParam;
        }


        [Callable]
        public static int PC_WIN_CHAR_TO_OEM(Reference source,
            Reference target, uint slen, uint tlen)
        {
            int returnValue = 0;

            RuntimeTracing rt = RunUnit.GetCurrentRunUnit().RtsTrace;
            bool traceApiOn = (rt.Flags & RTSTraceFlags.API) != 0 && rt.Level <= 1;

            if (traceApiOn)
            {
                rt.APIEntry(APIEvents.PC_WIN_CHAR_TO_OEM,
                            new Object[] {
                    slen,
                    tlen,
                    new TraceBinaryData(source, (int)slen) }
                           );
            }

            // All slen source bytes are converted from the runtime's default encoding to the OEM
            // code page before any length limit applies.
            byte[] bytes = Encoding.Convert(EncodingMF.Default, CodePage.OEM,
                                            source.GetBytes((int)slen));
            uint length;
            // Only the smaller of slen and tlen is written; for example, slen 10 and tlen 6 puts 6
            // bytes into target.
            if (slen > tlen)
            {
                length = tlen;
            }
            else
            {
                length = slen;
            }
            target.PutBytes(bytes, (int)length);

            if (traceApiOn)
            {
                // The exit trace shows tlen bytes of target, which can include bytes this call did
                // not write when slen is smaller.
                rt.APIExit(APIEvents.PC_WIN_CHAR_TO_OEM,
                           new Object[] {
                    returnValue,
                    new TraceBinaryData(target, (int)tlen) }
                          );
            }

            return returnValue;
        }

        [Callable]
        public static int PC_WIN_OEM_TO_CHAR(Reference source,
            Reference target, uint slen, uint tlen)
        {
            int returnValue = 0;

            RuntimeTracing rt = RunUnit.GetCurrentRunUnit().RtsTrace;
            bool traceApiOn = (rt.Flags & RTSTraceFlags.API) != 0 && rt.Level <= 1;

            if (traceApiOn)
            {
                rt.APIEntry(APIEvents.PC_WIN_OEM_TO_CHAR,
                            new Object[] {
                    slen,
                    tlen,
                    new TraceBinaryData(source, (int)slen) }
                           );
            }

            // Reverse of PC_WIN_CHAR_TO_OEM: converts from the OEM code page to the default
            // encoding, then writes at most tlen bytes.
            byte[] bytes = Encoding.Convert(CodePage.OEM, EncodingMF.Default,
                                            source.GetBytes((int)slen));
            uint length;
            if (slen > tlen)
            {
                length = tlen;
            }
            else
            {
                length = slen;
            }
            target.PutBytes(bytes, (int)length);

            if (traceApiOn)
            {
                rt.APIExit(APIEvents.PC_WIN_OEM_TO_CHAR,
                           new Object[] {
                    returnValue,
                    new TraceBinaryData(target, (int)tlen) }
                          );
            }

            return returnValue;
        }


        /// <summary>
        /// Converts data between two CCSIDs.
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="src"></param>
        /// <param name="slen"></param>
        /// <param name="sccsid"></param>
        /// <param name="tgt"></param>
        /// <param name="tlen"></param>
        /// <param name="tccsid"></param>
        /// <param name="actlen"></param>
        /// <returns></returns>
        [Callable]
        public static uint CBL_CCSID_CONVERT(uint flags, Reference src, uint slen, uint sccsid,
            Reference tgt, uint tlen, uint tccsid, Reference actlen)
        {
            uint actualLength = 0;
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rt = ru.RtsTrace;
            bool traceApiOn = ((rt.Flags & RTSTraceFlags.API) != 0 && rt.Level <= 1);

            if (traceApiOn)
            {
                rt.APIEntry(APIEvents.CBL_CCSID_CONVERT, new object[] {
                    flags,
                    sccsid,
                    tccsid,
                    slen,
                    tlen,
                    new TraceBinaryData(src, (int)slen)
                    }
                );
            }

            // Passes the raw arrays with their start offsets. ccsid_convert writes into tgt and
            // reports the produced byte count through actualLength.
            uint rc = CCSID.ccsid_convert(flags, src.Bytes, (uint)src.Index, slen,
                             sccsid, tgt.Bytes, (uint)tgt.Index, tlen, tccsid,
                             ref actualLength, ru);
            // actlen is written as a 4-byte COMP-5 value whatever rc is, and rc is passed back to
            // the caller unchanged.
            actlen.Put4Comp5(actualLength);
            if (traceApiOn)
            {
                rt.APIExit(APIEvents.CBL_CCSID_CONVERT, new object[] {
                    rc, actualLength, new TraceBinaryData(tgt, (int)actualLength)
}   );
            }
            return rc;
        }

        /* 
         * Map IANA name to CCSID.
         */
        [Callable]
        public static uint CBL_CCSID_FROM_IANA(Reference iana, Reference ccsid)
        {
            uint rc = 0;
            uint myccsid = 0;

            RuntimeTracing rt = RunUnit.GetCurrentRunUnit().RtsTrace;
            bool traceApiOn = ((rt.Flags & RTSTraceFlags.API) != 0 && rt.Level <= 1);

            uint ascii_zero = '0';
            uint ascii_nine = '9';
            uint space = ' ';
            uint byte_x0 = 0;

            int i;
            uint length = 0;
            // The name ends at the first space or zero byte and is scanned for at most 30 bytes;
            // length counts the bytes before the terminator.
            for (i = 0; i < 30 && i < iana.Length; i++)
            {
                if (iana[i] == space || iana[i] == byte_x0)
                {
                    break;
                }
                length++;            
            }

            if (traceApiOn)
            {
                rt.APIEntry(APIEvents.CBL_CCSID_FROM_IANA, new object[] {
                    iana
                    }
                );
            }

            // Reaching 30 means no terminator within 30 bytes, so rc 10 is returned. A shorter
            // reference without a terminator ends the loop earlier and is accepted at its full
            // length.
            if (i == 30)
            {
                rc = 10;
            }
            else
            {
                RunUnit ru = RunUnit.GetCurrentRunUnit();
                string ianaString = Helper.MoveAlphaToString(iana.Bytes, iana.Index, (int)length, ru);
                // A name starting with a digit is parsed as a decimal CCSID, so "1208 " gives
                // 1208. Non-digits after it or a value too large for Int32 raise an exception,
                // which yields rc 10.
                if (iana[0] >= ascii_zero && iana[0] <= ascii_nine)
                {
                    try
                    {
                        myccsid = (uint)Converter.ToInt32(ianaString);
                    }
                    catch (Exception)
                    {
                        rc = 10;                        
                    }
                  
                }
                else 
                {
                    // Any other name goes to the IANA lookup, whose return code becomes the
                    // result.
                    rc = CCSID.ccsid_lookup_iana(ianaString, ref myccsid);                       
                }
                // ccsid is written only on success and is left as it was for any non-zero rc.
                if (rc == 0)                 
                {
                    ccsid.Put4Comp5(myccsid);
                }                               
            }

            if (traceApiOn)
            {
                rt.APIExit(APIEvents.CBL_CCSID_FROM_IANA, new object[] {
                    rc, ccsid
                }
                );
            }

            return rc;

        }

        /* 
        * Return type of a CCSID. 
        */
        [Callable]
        public static uint CBL_CCSID_GET_TYPE(uint ccsid)
        {
            // Returns whatever type code CCSID.ccsid_get_type gives, with no tracing or checks
            // here.
            return CCSID.ccsid_get_type(ccsid);
        }
    }
}
