/*
 * Converts COBOL PICTURE strings to and from a compact hex-string encoding. Numeric edited
 * pictures are scanned left to right into bytes whose high five bits hold a PicCharEncoding symbol
 * and whose low three bits hold the repeat count beyond the first character, ending with 0xF8.
 * Alphanumeric pictures put the total count in the high bits and the symbol in the low three,
 * ending with 0x0F. EncodeNumericPictureString and EncodeNonNumericPictureString fill a 1024-byte
 * buffer and trim its hex at the terminator, while GetPictureClause parses such hex back through
 * GetPicCharEncodings into PIC text. The static CurrencySymbol, DecimalIsComma and
 * BlankWhenZeroFromDataItem are shared by all calls, and GetPictureClause overwrites the first
 * two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;

namespace QuabeVex.Relativity.DbUtility
{
    public static class RelPictureEncoder
    {
        // The RelPictureEncoder reduces a COBOL Picture to a byte array of picture character
        // symbols, each paired with a repeat count, followed by an ending symbol.
        // Characters such as S and V are not encoded.

        private enum EncodingType
        {
            /// <summary>
            /// NumericEdited reads the symbol from byte / 8 and the count from byte % 8;
            /// AlphanumericEdited reads them the other way round.
            /// </summary>
            NumericEdited,
            AlphanumericEdited
        }

        /// <summary>
        /// Alphanumeric and numeric members share the values 0 to 3 and 7, so a byte only has
        /// meaning together with its EncodingType; every value must fit in five bits, which is why
        /// NumericEnd is 31.
        /// </summary>
        private enum PicCharEncoding
        {
            // Alphanumeric Edited
            AlphanumericSelect,
            AlphanumericSpace,
            AlphanumericSlash,
            AlphanumericZero,
            /// <summary>
            /// With value 7, the alphanumeric terminator EncodeByte(1, 7) is 1 * 8 + 7 = 15 (0x0F),
            /// the byte EncodeNonNumericPictureString searches for; 7 is also the largest value the
            /// low three bits can hold.
            /// </summary>
            AlphanumericEnd = 7,

            // Numeric Edited
            NumericDigitSelect = 0,
            NumericSpace,
            NumericSlash,
            NumericZero,
            /// <summary>
            /// Marks a position after the first float symbol; decoding renders it with the last
            /// float symbol seen, or Z when none came before.
            /// </summary>
            NumericFloatSelect,
            NumericFixedPlus,
            NumericFixedMinus,
            NumericFixedDollar,
            NumericFloatPlus,
            NumericFloatMinus,
            NumericFloatDollar, // One or more dollar signs in a Float PIC (e.g $$$9.99)
            NumericFloatStar, 
            NumericFloatSpace, 
            NumericStar,
            NumericBlank,
            NumericFixedCr,
            NumericFixedDb,
            NumericFixedCs,
            NumericFloatCs,
            NumericPoint,
            NumericComma,

            // End Symbol
            NumericEnd = 31,

        };
        /// <summary>
        /// Matched by the default branch of the numeric encoder and rendered for the CS encodings;
        /// while it is '$', the explicit '$' case handles dollar signs before the default branch is
        /// reached.
        /// </summary>
        public static char CurrencySymbol { get; set; } = '$';
        /// <summary>
        /// When true, ',' encodes as NumericPoint and '.' as NumericComma.
        /// </summary>
        public static bool DecimalIsComma { get; set; } = false;
        /// <summary>
        /// When true, every numeric encoding starts with a NumericBlank byte whatever the picture
        /// holds; nothing in this class resets it.
        /// </summary>
        public static bool BlankWhenZeroFromDataItem { get; set; } = false;


        //
        // 5 Bits accounts for 0 through 31 which covers all cases (see PicCharEncoding enum)
        // 3 Bits hold a repeat count of 0 through 7.
        //
        public static string EncodeNumericPictureString(string inputPic)
        {
            // The full 1024-byte buffer comes back; only the bytes up to the terminator carry
            // meaning.
            byte[] bytesOut = EncodeNumericPictureToBytes(inputPic);
            int terminatorPos = -1;
            for (int i = 0; i < bytesOut.Length; i++)
            {
                // 31 << 3 is 248 (0xF8), the NumericEnd byte with a zero count; no symbol byte can
                // equal it, since the largest symbol used, 20, gives at most 20 * 8 + 7 = 167.
                if (bytesOut[i] == 31 << 3)
                {
                    terminatorPos = i;
                    break;
                }
            }
            // A terminator at index 0 means nothing was encoded, as for "SV", where S and V are
            // skipped and neither prefix applies, so the result stays empty.
            string resulttOut = "";
            //
            // No terminator present - this is an error
            //
            if (terminatorPos > 0)
            {
                // Trim and truncate the array
                resulttOut = BitConverter.ToString(bytesOut);
                resulttOut = resulttOut.Replace("-", String.Empty);
                // BitConverter gives uppercase hex pairs joined by dashes; once they are removed,
                // (terminatorPos + 1) * 2 characters keep every byte up to and including the
                // terminator. For "$$$9.99" the terminator sits at index 4, so 10 characters
                // remain: "52009801F8".
                resulttOut = resulttOut.Substring(0, ((terminatorPos + 1) * 2));
            }
            return resulttOut;
        }

        public static string EncodeNonNumericPictureString(string inputPic)
        {
            byte[] bytesOut = EncodeNonNumericPictureToBytes(inputPic);
            int terminatorPos = -1;
            for (int i = 0; i < bytesOut.Length; i++)
            {
                // Data bytes cannot equal 15: a count of 1 is never paired with symbol 7, and
                // extended count bytes are always above 30.
                if (bytesOut[i] == 15)
                {
                    terminatorPos = i;
                    break;
                }
            }
            // Unlike the numeric method, a terminator at index 0 is accepted, so a picture with no
            // encodable characters yields "0F".
            if (terminatorPos < 0)
            {
                // No terminator present - this is an error
                return "";
            }
            // Trim and truncate the array
            string resulttOut = BitConverter.ToString(bytesOut);
            resulttOut = resulttOut.Replace("-", String.Empty);
            // For "X(5)B" the bytes are 0x28 (count 5, select), 0x09 (count 1, space) and 0x0F,
            // giving "28090F".
            resulttOut = resulttOut.Substring(0, ((terminatorPos + 1) * 2));
            return resulttOut;
        }

        /// <summary>
        /// Upper-cases the picture, writes at most one blank-when-zero or star-when-zero prefix
        /// byte, then emits one byte per run of a recognised symbol (more for long runs) and a
        /// final NumericEnd byte. The float state decides whether Z, +, -, *, $ and the currency
        /// symbol encode as fixed, float-start or float-continuation symbols.
        /// </summary>
        internal static byte[] EncodeNumericPictureToBytes(string inputPic)
        { 
            // Set by the first symbol that starts a float run; from then on every Z, +, -, *, $ or
            // currency symbol encodes as NumericFloatSelect.
            Boolean floatInserted = false;

            inputPic = inputPic.ToUpper(CultureInfo.InvariantCulture);

            //
            // Temp array to allow us to end up with a trimmed array of encoded bytes.
            //
            var tmp  = new byte[1024];

            // Write position in tmp; after the loop it indexes the terminator slot. A picture
            // needing more than 1023 symbol bytes would index past the buffer and throw
            // IndexOutOfRangeException.
            int charCountIndx = 0;

            // Blank-when-zero takes precedence, so at most one prefix is written; for "Z(9)" the
            // prefix byte is 14 << 3 = 0x70.
            if(IsBlankWhenZero(inputPic) || BlankWhenZeroFromDataItem)
            {
                tmp[charCountIndx]  = EncodeByte((int)PicCharEncoding.NumericBlank, 0);
                charCountIndx++;
            }
            else if (IsAsteriskWhenZero(inputPic))
            {
                tmp[charCountIndx]  = EncodeByte((int)PicCharEncoding.NumericStar, 0);
                charCountIndx++;
            }

            int picEndIndx  = inputPic.Length;
            int picIndx     = 0;
            
            // Characters not handled below, such as the sign or the implied decimal point, are skipped.
            while (picIndx < picEndIndx)
            {
                // Any case that leaves NumericEnd here makes the check after the switch write
                // nothing for this character.
                int picCharEncoding = (int)PicCharEncoding.NumericEnd; // Default
                char picChar        = inputPic[picIndx];
                // One character of lookahead decides whether a run or a parenthesised count
                // follows; past the end '\0' is used, which matches no case.
                char nxtChar;
                if(picIndx + 1 < picEndIndx)
                {
                    nxtChar = inputPic[picIndx+1];
                }
                else
                {
                    nxtChar = '\0';
                }
                // picIndx now points past picChar, so Substring(picIndx) hands GetRepeatCnt only
                // the rest of the picture.
                picIndx++;
                // Counts repeats beyond the first character, so a single symbol encodes with count
                // 0 and "999" with count 2.
                int picCharRepeated  = 0;

                switch (picChar)
                {
                    case 'Z':
                        if(picChar == nxtChar || (nxtChar == '('))
                        {
                            // GetRepeatCnt returns the extra repeat count and the number of
                            // characters it consumed; for "Z(4)" the rest is "(4)", giving (3, 3).
                            var tuple = GetRepeatCnt("Z", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1;
                            picIndx += tuple.Item2;
                        }

                        // Unlike +, - and $, a single Z already starts the float as
                        // NumericFloatSpace; later Zs only continue it.
                        if(!floatInserted)
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFloatSpace;
                            floatInserted = true;
                        }
                        else
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFloatSelect;
                        }
                        break; // Encode done below ...

                    case '+':
                        if ((picChar == nxtChar) || (nxtChar == '('))
                        {
                            // The pattern is a regular expression, so the symbol is escaped; the
                            // same holds for -, *, / and $.
                            var tuple = GetRepeatCnt("\\+", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1;
                            picIndx += tuple.Item2;
                        }
                        // A single + before any float is a fixed sign, while "++" or "+(3)" starts
                        // a float: "+9" gives 5 << 3 = 0x28, and "+++9" gives (8 << 3) + 2 = 0x42.
                        if (!floatInserted)
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFixedPlus;
                            if (picCharRepeated > 0)
                            {
                                // Floating as ++++
                                picCharEncoding = (int)PicCharEncoding.NumericFloatPlus;   // Floats if character repeated.
                                floatInserted = true;
                            }
                        }
                        else
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFloatSelect;  // REM '+'
                        }
                        break; // Encode done below ...

                    case '-':
                        if(picChar == nxtChar || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt("\\-", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1;
                            picIndx += tuple.Item2;
                        }
                        if (!floatInserted)
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFixedMinus;
                            if (picCharRepeated > 0)
                            {
                                // Floating as ----
                                picCharEncoding = (int)PicCharEncoding.NumericFloatMinus;   // Floats if character repeated.
                                floatInserted = true;
                            }
                        }
                        else
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFloatSelect; // REM '-'
                        }
                        break; // Encode done below ...

                    case '*':
                        if(picChar == nxtChar || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt("\\*", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1;
                            picIndx += tuple.Item2;
                        }

                        // '*' starts a float like Z, whether it appears once or repeated.
                        if(!floatInserted)
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFloatStar;
                            floatInserted = true;
                        }
                        else
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFloatSelect;
                        }
                        break; // Encode done below ...

                    case '9':
                        if(picChar == nxtChar || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt("9", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1;
                            picIndx += tuple.Item2;
                        }
                        // Digit positions never change the float state.
                        picCharEncoding = (int)PicCharEncoding.NumericDigitSelect;
                        break; // Encode done below ...

                    case '.':
                    case ',':
                        {
                            // Point and comma get one byte per character with no repeat count;
                            // which of the two is the decimal point depends on DecimalIsComma.
                            picCharEncoding = (int)PicCharEncoding.NumericComma; // Default

                            if ((DecimalIsComma && picChar == ',')
                             || (!DecimalIsComma && picChar == '.'))
                            {
                                picCharEncoding = (int)PicCharEncoding.NumericPoint;
                            }
                        }
                        break; // Encode done below ...

                    case 'B':
                        if(picChar == nxtChar || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt("B", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1;
                            picIndx += tuple.Item2;
                        }
                        picCharEncoding = (int)PicCharEncoding.NumericSpace;
                        break; // Encode done below ...

                    case '0':
                        if(picChar == nxtChar || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt("0", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1;
                            picIndx += tuple.Item2;
                        }
                        picCharEncoding = (int)PicCharEncoding.NumericZero;
                        break; // Encode done below ...

                    case '/':
                        if (picChar == nxtChar || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt("\\/", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1;
                            picIndx += tuple.Item2;
                        }
                        picCharEncoding = (int) PicCharEncoding.NumericSlash;
                        break; // Encode done below ...

                    case '$':
                        if(picChar == nxtChar || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt(@"\$", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1;
                            picIndx += tuple.Item2;
                        }

                        if (!floatInserted)
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFixedDollar;
                            if(picCharRepeated > 0)
                            {
                                // Floating as $$$$$
                                picCharEncoding = (int)PicCharEncoding.NumericFloatDollar; // Floats if character repeated.
                                floatInserted = true;
                            }
                        }
                        else
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFloatSelect; // REM '$'
                        }
                        break; // Encode done below ...

                    // CR and DB are consumed as two-character signs; a C or D not followed by R or
                    // B stays NumericEnd and is skipped.
                    case 'C':
                        if (nxtChar == 'R')
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFixedCr;
                            picIndx++;
                        }
                        break; // Encode done below ...

                    case 'D':
                        if (nxtChar == 'B')
                        {
                            picCharEncoding = (int)PicCharEncoding.NumericFixedDb;
                            picIndx++;
                        }
                        break; // Encode done below ...

                    default:    // CS or C$
                        // Compared after the picture was upper-cased; follows the same fixed and
                        // float rules as $ but with the CS encodings.
                        if(picChar == CurrencySymbol)
                        {
                            if (picChar == nxtChar || (nxtChar == '('))
                            {
                                var tuple = GetRepeatCnt(CurrencySymbol.ToString(CultureInfo.InvariantCulture), inputPic.Substring(picIndx)); // Increments picIndex on return.
                                picCharRepeated = tuple.Item1;
                                picIndx += tuple.Item2;
                            }

                            if (!floatInserted)
                            {
                                picCharEncoding = (int)PicCharEncoding.NumericFixedCs;
                                
                                if (picCharRepeated > 0)
                                {
                                    // Floating as $$$$$
                                    picCharEncoding = (int)PicCharEncoding.NumericFloatCs; // Floats if character repeated.
                                    floatInserted = true;
                                }
                            }
                            else
                            {
                                picCharEncoding = (int)PicCharEncoding.NumericFloatSelect; // Currency Symbol "$"
                            }
                        }
                        break; // Other characters are skipped.
                }

                // The count field holds at most 7, so a byte with count 7 covers 8 characters and
                // longer runs are split. For "9(20)" the count 19 becomes 0x07, 0x07 and 0x03,
                // covering 8 + 8 + 4 = 20.
                if (picCharEncoding != (int)PicCharEncoding.NumericEnd)
                {
                    //
                    // Compose and save the encoded byte or bytes.
                    while (picCharRepeated >= 8)
                    {
                        tmp[charCountIndx++] = EncodeByte(picCharEncoding, 7);
                        picCharRepeated -= 8;
                    }
                    tmp[charCountIndx++] = EncodeByte(picCharEncoding, picCharRepeated);
                }
            }

            //
            // Populate the access array with the results bytes
            //
            tmp[charCountIndx]  = EncodeByte((int)PicCharEncoding.NumericEnd, 0);
            // The untrimmed buffer is returned; callers locate the 0xF8 terminator themselves.
            return tmp;
        }


        /// <summary>
        /// X, A and 9 merge into one select run, B, 0 and / each form their own runs, and every
        /// other character is skipped. Counts here are run totals, not repeats beyond the first.
        /// </summary>
        internal static byte[] EncodeNonNumericPictureToBytes(string inputPic)
        { 
            inputPic = inputPic.ToUpper(CultureInfo.InvariantCulture);

            //
            // Temp array to allow us to end up with a trimmed array of encoded bytes.
            //
            var tmp  = new byte[1024];

            int charCountIndx = 0;

            int picEndIndx  = inputPic.Length;
            int picIndx     = 0;
            
            //
            // Characters not handled below are skipped.
            //
            while (picIndx < picEndIndx)
            {
                int picCharEncoding = (int)PicCharEncoding.AlphanumericEnd; // Default
                char picChar        = inputPic[picIndx];
                char nxtChar;
                if(picIndx + 1 < picEndIndx)
                {
                    nxtChar = inputPic[picIndx+1];
                }
                else
                {
                    nxtChar = '\0';
                }
                picIndx++;
                // Starts at 1 because this encoder stores the total run length; GetRepeatCnt's
                // extra count is added on top.
                int picCharRepeated  = 1;

                switch (picChar)
                {
                    case 'X':
                    case '9':
                    case 'A':
                        // Any mix of X, A and 9 continues the same run, so "XXA9" encodes as one
                        // select byte with count 4 (0x20).
                        if(Regex.IsMatch(nxtChar.ToString(CultureInfo.InvariantCulture), "A|9|X") || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt("A|9|X", inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1 + 1;
                            picIndx += tuple.Item2;
                        }

                        picCharEncoding = (int)PicCharEncoding.AlphanumericSelect;
                        break; // Encode done below ...

                    case 'B':
                        if((picChar == nxtChar) || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt(nxtChar.ToString(CultureInfo.InvariantCulture), inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1 + 1;
                            picIndx += tuple.Item2;
                        }

                        picCharEncoding = (int)PicCharEncoding.AlphanumericSpace;
                        break; // Encode done below ...

                    case '0':
                        if((picChar == nxtChar) || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt(nxtChar.ToString(CultureInfo.InvariantCulture), inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1 + 1;
                            picIndx += tuple.Item2;
                        }
                        picCharEncoding = (int)PicCharEncoding.AlphanumericZero;
                        break; // Encode done below ...

                    case '/':
                        if((picChar == nxtChar) || (nxtChar == '('))
                        {
                            var tuple = GetRepeatCnt(nxtChar.ToString(CultureInfo.InvariantCulture), inputPic.Substring(picIndx)); // Increments picIndex on return.
                            picCharRepeated = tuple.Item1 + 1;
                            picIndx += tuple.Item2;
                        }
                        picCharEncoding = (int)PicCharEncoding.AlphanumericSlash;
                        break; // Encode done below ...
                }

                // Totals up to 30 fit in the five high bits beside the symbol; 31 or more is
                // written as a zero byte followed by a count byte, and totals above 255 first emit
                // (0, 255) pairs. "X(300)" gives 0x00 0xFF, then 0x00 0x2D.
                if (picCharEncoding != (int)PicCharEncoding.AlphanumericEnd)
                {
                    //
                    // Compose and save the encoded byte or bytes.
                    //
                    while (picCharRepeated > 255)
                    {
                        // Must terminate the Select type count section and begin next.
                        tmp[charCountIndx++] = EncodeByte(0, 0);
                        tmp[charCountIndx++] = 255;
                        picCharRepeated -= 255;
                    }
                    if (picCharRepeated > 30)
                    {
                        tmp[charCountIndx++] = EncodeByte(0, 0);
                        tmp[charCountIndx++] = (byte)picCharRepeated;
                    }
                    else
                    {
                        // Count goes in the high bits and the symbol in the low three, the reverse
                        // of the numeric layout; "BB" gives (2 << 3) + 1 = 0x11.
                        tmp[charCountIndx++] = EncodeByte(picCharRepeated, picCharEncoding);
                    }
                }
            }

            //
            // Populate the encoding array with the results
            //
            tmp[charCountIndx]  = EncodeByte(1, (int)PicCharEncoding.AlphanumericEnd);
            // Terminator is EncodeByte(1, 7) = 15; the buffer is returned untrimmed.
            return tmp;
        }

        /// <summary>
        /// Measures how far a run continues in picRest, the text after its first character.
        /// Parenthesised counts and further matching characters may alternate, and the outer loop
        /// repeats while another "(n)" follows. Returns the repeat count beyond the first character
        /// and the number of characters consumed. For "99(3)", picRest "9(3)" matches one 9 (count
        /// 2), then "(3)" adds 3 - 1 (count 4), returning (3, 4).
        /// </summary>
        private static Tuple<int,int> GetRepeatCnt(string repeatRegex, string picRest)
        {
            // Includes the character the caller already consumed, so "(n)" adds n - 1 to reach n
            // for that symbol.
            int repeatCnt = 1;
            int strIndx   = 0;

            do
            {
                var match = Regex.Match(picRest.Substring(strIndx), @"^\((\d+)\)");

                if(match.Success)
                {
                    // If the digits overflow int, TryParse fails and parseVal is 0, so this step
                    // subtracts one.
                    int.TryParse(match.Groups[1].Value, out int parseVal);
                    repeatCnt  = repeatCnt + parseVal - 1;
                    strIndx    = strIndx + match.Groups[0].Length;
                }

                while (true)
                {
                    // repeatRegex is tested against a single character, so an alternation like
                    // "A|9|X" accepts any of its letters.
                    if(strIndx < picRest.Length && Regex.IsMatch(picRest[strIndx].ToString(CultureInfo.InvariantCulture), repeatRegex))
                    {
                        strIndx++;
                        repeatCnt++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            while (strIndx < picRest.Length && Regex.IsMatch(picRest.Substring(strIndx), @"^\((\d+)\)"));

            // Subtracting 1 drops the caller's character: a lone "(5)" returns (4, 3).
            return new Tuple<int, int>(repeatCnt - 1, strIndx);
        }

        /// <summary>
        /// True when the picture has an asterisk but no 9, no Z and no floating $, - or + (two of
        /// them, or one followed by a count). "***.**" qualifies; "**9.99" does not because of its
        /// 9.
        /// </summary>
        private static Boolean IsAsteriskWhenZero(string inputPic)
        {
            Boolean isAsteriskWhenZero = Regex.IsMatch(inputPic, @"\*", RegexOptions.IgnoreCase);
            if (isAsteriskWhenZero
            && Regex.IsMatch(inputPic, @"9|Z|\$.*\$|\$\(|\-.*\-|\-\(|\+.*\+|\+\(", RegexOptions.IgnoreCase))
            {
                isAsteriskWhenZero = false;
            }
            return isAsteriskWhenZero;
        }

        /// <summary>
        /// True when the picture has a Z, no asterisk, no floating $, - or +, and no 9 digit
        /// position. Repeat counts are removed before the 9 test, so "Z(9)" is blank when zero
        /// while "ZZ9" is not.
        /// </summary>
        private static Boolean IsBlankWhenZero(string inputPic)
        {
            Boolean isBlankWhenZero = Regex.IsMatch(inputPic, "Z", RegexOptions.IgnoreCase);
            if(isBlankWhenZero
            && Regex.IsMatch(inputPic, @"\*|\$.*\$|\$\(|\-.*\-|\-\(|\+.*\+|\+\(", RegexOptions.IgnoreCase))
            {
                isBlankWhenZero = false;
            }
            if (isBlankWhenZero && Regex.IsMatch(inputPic, "9", RegexOptions.IgnoreCase))
            {
                // A 9 digit position outside of the repeat counts means not blank when zero.
                inputPic = Regex.Replace(inputPic, @"\(\d+\)", ""); // Remove PIC Repeat Expressions.
                if (Regex.IsMatch(inputPic, "9", RegexOptions.IgnoreCase))
                {
                    isBlankWhenZero = false;
                }
            }
            return isBlankWhenZero;
        }

        /// <summary>
        /// Packs a 5-bit and a 3-bit value into one byte, high bits first; values above 31 or 7
        /// throw. The numeric encoder passes (symbol, count), the alphanumeric encoder (count,
        /// symbol).
        /// </summary>
        private static byte EncodeByte(int bits7Thru3, int bits2Thru0)
        {
            if (bits7Thru3 > 31 || bits2Thru0 > 7)
            {
                throw new Exception("EncodeByte: count value is too large.");
            }

            return (byte)(((byte) bits7Thru3 << 3) + ((byte) bits2Thru0));
        }

        /// <summary>
        /// A numeric value with no enum member, 21 to 30, comes back as NumericEnd and so stops
        /// decoding; for alphanumeric bytes only low bits of 7 give AlphanumericEnd.
        /// </summary>
        private static PicCharEncoding GetPicCharEncoding(byte encodedPicChar, EncodingType encodingType)
        {
            int indVal = 0;
            if (encodingType == EncodingType.NumericEdited)
            {
                indVal = encodedPicChar / 8;
            }
            else
            {
                indVal = encodedPicChar % 8;
            }

            if (indVal >= 0 && Enum.IsDefined(typeof (PicCharEncoding), indVal))
            {
                return (PicCharEncoding)indVal;
            }

            if (encodingType != EncodingType.NumericEdited)
            {
                return PicCharEncoding.AlphanumericEnd;
            }

            return PicCharEncoding.NumericEnd;
        }

        /// <summary>
        /// Numeric bytes keep the extra repeat count in the low three bits, alphanumeric bytes the
        /// total in the high five: 0x52 gives 2 as numeric and 10 as alphanumeric.
        /// </summary>
        private static int GetPicCharCount(byte encodedPicChar, EncodingType encodingType)
        {
            int retVal = 0;

            if (encodingType == EncodingType.NumericEdited)
            {
                retVal = encodedPicChar % 8;
            }
            else
            {
                retVal = encodedPicChar / 8;
            }

            return retVal;
        } 

        /// <summary>
        /// Yields (symbol, count) pairs lazily and stops after the first end symbol, which is
        /// yielded with count 0; later bytes are ignored, and without an end symbol every byte is
        /// read.
        /// </summary>
        private static IEnumerable<Tuple<PicCharEncoding, int>> GetPicCharEncodings(byte[] picCharEncodingBytes, EncodingType encodingType)
        {
            foreach (var encodedPicByte in picCharEncodingBytes)
            {
                PicCharEncoding picChar = GetPicCharEncoding(encodedPicByte, encodingType);
                switch (encodingType)
                {
                    case EncodingType.AlphanumericEdited:
                        if (picChar == PicCharEncoding.AlphanumericEnd || picChar == PicCharEncoding.NumericEnd)
                        {
                            yield return new Tuple<PicCharEncoding, int>(picChar, 0);
                            yield break;
                        }
                        break;
                    default:
                        if (picChar == PicCharEncoding.NumericEnd)
                        {
                            yield return new Tuple<PicCharEncoding, int>(picChar, 0);
                            yield break;
                        }
                        break;
                }

                int charCount = GetPicCharCount(encodedPicByte, encodingType);
                yield return new Tuple<PicCharEncoding, int>(picChar, charCount);
            }
        }

        /// <summary>
        /// Writes each symbol, then "(n)" when its run covers more than one character. floatChar
        /// remembers the last float-starting symbol so later NumericFloatSelect entries render as
        /// that symbol. Pairs (FloatDollar, 2), (select, 0), (Point, 0), (select, 1) give
        /// "$(3)9.9(2)".
        /// </summary>
        private static string EncodeNumericPictureToBytes(IEnumerable<Tuple<PicCharEncoding, int>> picEncodings, EncodingType encodingType)
        {
            string floatChar = null ;
            var stringBuilder = new StringBuilder();
            foreach (var picEncoding in picEncodings)
            {
                string encodedChar;
                switch (picEncoding.Item1)
                {
                    case PicCharEncoding.AlphanumericSelect:
                        // Value 0 means select in both layouts: X for alphanumeric and 9 for
                        // numeric, so A and 9 from alphanumeric pictures come back as X.
                        encodedChar = encodingType == EncodingType.AlphanumericEdited ? "X" : "9";
                        break;
                    case PicCharEncoding.AlphanumericSpace:
                        encodedChar = "B";
                        break;
                    case PicCharEncoding.AlphanumericSlash:
                        encodedChar = "/";
                        break;
                    case PicCharEncoding.AlphanumericZero:
                        encodedChar = "0";
                        break;
                    case PicCharEncoding.NumericFloatSelect:
                        // Before any float symbol has been seen, a float continuation falls back
                        // to Z.
                        encodedChar = !String.IsNullOrWhiteSpace(floatChar)
                            ? floatChar
                            : "Z";
                        break;
                    case PicCharEncoding.NumericFixedPlus:
                        encodedChar = "+";
                        break;
                    case PicCharEncoding.NumericFixedMinus:
                        encodedChar = "-";
                        break;
                    // AlphanumericEnd shares value 7 with NumericFixedDollar, so in numeric
                    // decoding this case renders a fixed '$'; in alphanumeric it is the end.
                    case PicCharEncoding.AlphanumericEnd:
                        encodedChar = encodingType == EncodingType.AlphanumericEdited ? "" : "$";
                        break;
                    case PicCharEncoding.NumericFloatPlus:
                        encodedChar = floatChar = "+";
                        break;
                    case PicCharEncoding.NumericFloatMinus:
                        encodedChar = floatChar = "-";
                        break;
                    case PicCharEncoding.NumericFloatDollar:
                        encodedChar = floatChar = "$";
                        break;
                    case PicCharEncoding.NumericFloatStar:
                        encodedChar = floatChar = "*";
                        break;
                    case PicCharEncoding.NumericFloatSpace:
                        encodedChar = floatChar = "Z";
                        break;
                    case PicCharEncoding.NumericStar:
                        encodedChar = "*";
                        break;
                    case PicCharEncoding.NumericBlank:
                        encodedChar = "Z";
                        break;
                    case PicCharEncoding.NumericFixedCr:
                        encodedChar = "CR";
                        break;
                    case PicCharEncoding.NumericFixedDb:
                        encodedChar = "DB";
                        break;
                    case PicCharEncoding.NumericFixedCs:
                        // Uses CurrencySymbol as set by GetPictureClause just before decoding.
                        encodedChar = CurrencySymbol.ToString();
                        break;
                    case PicCharEncoding.NumericFloatCs:
                        encodedChar = floatChar = CurrencySymbol.ToString();
                        break;
                    case PicCharEncoding.NumericPoint:
                        encodedChar = ".";
                        break;
                    case PicCharEncoding.NumericComma:
                        encodedChar = ",";
                        break;
                    default:
                        encodedChar = "";
                        break;
                }
                stringBuilder.Append(encodedChar);
                // Numeric counts are repeats beyond the first, so count 2 prints "(3)";
                // alphanumeric counts are the total.
                int total = encodingType == EncodingType.AlphanumericEdited ? picEncoding.Item2 : picEncoding.Item2 + 1;
                if (total > 1)
                {
                    stringBuilder.Append(String.Format("({0})", total));
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Sets the shared CurrencySymbol (first character, default '$') and DecimalIsComma, parses
        /// the hex two characters per byte and decodes in the chosen layout. An odd trailing
        /// character is ignored, and a non-hex pair makes Convert.ToByte throw FormatException.
        /// "52009801F8" with isNumeric true gives "$(3)9.9(2)".
        /// </summary>
        public static string GetPictureClause(string encodedPicture, Boolean isNumeric, string currencySymbol, bool decimalPointIsComma)
        {
            CurrencySymbol = (!String.IsNullOrWhiteSpace(currencySymbol))
                ? currencySymbol.First()
                : '$';
            RelPictureEncoder.DecimalIsComma = decimalPointIsComma;

            int encodedPictureLength = encodedPicture.Length / 2;
            var encodedPictureBytes = new byte[encodedPictureLength];

            for (int i = 0; i < encodedPictureLength; i++)
            {
                encodedPictureBytes[i] = Convert.ToByte(encodedPicture.Substring(i*2, 2), 16);
            }

            EncodingType encodingType = EncodingType.NumericEdited;
            if (!isNumeric)
            {
                encodingType = EncodingType.AlphanumericEdited;
            }

            return EncodeNumericPictureToBytes(RelPictureEncoder.GetPicCharEncodings(encodedPictureBytes, encodingType), encodingType);
        }

        /// <summary>
        /// Signs are the fixed or floating + and -, CR and DB; currency, star and digit symbols do
        /// not count.
        /// </summary>
        static bool IsaEncodedSign(PicCharEncoding charEncoding)
        {
            return charEncoding == PicCharEncoding.NumericFixedMinus
                   || charEncoding == PicCharEncoding.NumericFixedPlus
                   || charEncoding == PicCharEncoding.NumericFloatMinus
                   || charEncoding == PicCharEncoding.NumericFloatPlus
                   || charEncoding == PicCharEncoding.NumericFixedCr
                   || charEncoding == PicCharEncoding.NumericFixedDb;
        }

        /// <summary>
        /// Decodes the hex in the numeric layout and reports whether any entry before the
        /// terminator is a sign: "2800F8" (from "+9") is signed, "04F8" (from "9(5)") is not.
        /// </summary>
        public static bool IsSigned(string encodedPicture)
        {
            int encodedPictureLength = encodedPicture.Length/2;

            var encodedPictureBytes = new byte[encodedPictureLength];

            for (int i = 0; i < encodedPictureLength; i++)
            {
                encodedPictureBytes[i] = Convert.ToByte(encodedPicture.Substring(i*2, 2), 16);
            }
            return RelPictureEncoder.GetPicCharEncodings(encodedPictureBytes, EncodingType.NumericEdited)
                                    .Any(t => IsaEncodedSign(t.Item1));
        }
    }
}
