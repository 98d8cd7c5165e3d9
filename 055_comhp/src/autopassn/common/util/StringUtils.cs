/*
 * Static string helpers: null and blank tests, lenient number parsing, several tokenizers, reading
 * a stream or file into one string, GMT-style date text, and removing or replacing spaces. The
 * number parsers return -1 on failure, and Utilities.getPropertyAsInt and getPropertyAsLong treat
 * that -1 as the signal to fall back to a default. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace com.hp.autopassn.common.util
{
    public class StringUtils
    {

        /// <summary>
        /// True only for a null reference; an empty or blank string counts as not null.
        /// </summary>
        public static bool isNull(String inputString)
        {
            bool flag;
            if (inputString == null)
                flag = true;
            else
                flag = false;

            return flag;
        }

        /// <summary>
        /// Trim strips every Unicode whitespace character, so null, an empty string, spaces, tabs
        /// or newlines alone all give true.
        /// </summary>
        public static bool isNullOrWhitespace(String inputString)
        {
            bool flag;
            if (inputString == null || "".Equals(inputString.Trim()))
                flag = true;
            else
                flag = false;
            return flag;
        }

        /// <summary>
        /// Null yields null here instead of the NullReferenceException that Trim would throw.
        /// </summary>
        public static String trimText(String argString)
        {
            if (!isNull(argString))
                return argString.Trim();
            else
                return null;
        }

        /// <summary>
        /// Returns -1 for null, for text that is not an integer in the current culture, and for
        /// values outside the Int32 range. A parsed "-1" therefore cannot be told apart from a
        /// failure. Int32.Parse accepts leading and trailing whitespace.
        /// </summary>
        public static int getIntegerValue(String argString)
        {
            int retVal = -1;
            if (!isNull(argString))
            {
                try
                {
                    retVal = Int32.Parse(argString);
                }
                catch (FormatException)
                {
                    retVal = -1;
                }
                catch (OverflowException)
                {
                    retVal = -1;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same -1 result for null or unparsable text as getIntegerValue. float.Parse reads the
        /// current culture, so the decimal separator follows the machine settings.
        /// </summary>
        public static float getFloatValue(String argString)
        {
            float retVal = -1;
            if (!isNull(argString))
            {
                try
                {
                    retVal = float.Parse(argString);
                }
                catch (FormatException)
                {
                    retVal = -1;
                }
            }
            return retVal;
        }

        public static double getDoubleValue(String argString)
        {
            double retVal = -1;
            if (!isNull(argString))
            {
                try
                {
                    retVal = double.Parse(argString);
                }
                catch (FormatException)
                {
                    retVal = -1;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same -1 convention; getPropertyAsLong in Utilities treats a -1 result as a missing value
        /// and substitutes its default.
        /// </summary>
        public static long getLongValue(String argString)
        {
            long retVal = -1;
            if (!isNull(argString))
            {
                try
                {
                    retVal = long.Parse(argString);
                }
                catch (FormatException)
                {
                    retVal = -1;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Null gives false. Otherwise Boolean.Parse accepts only true or false, ignoring case and
        /// surrounding whitespace, and throws FormatException for anything else, such as yes or 1.
        /// </summary>
        public static bool getBoolean(String argString)
        {
            bool retVal = false;
            if (!isNull(argString))
            {
                retVal = Boolean.Parse(argString);
            }
            return retVal;
        }

        //split the string using delimeter and returns the list of string.

        public static List<string> getTokens(String theString, char delimiter)
        {
            List<string> list = new List<string>();

            // String.Split keeps empty parts, so "a, ,b" with ',' yields a, an empty string and b
            // after trimming. A null input throws NullReferenceException.
            String[] words = theString.Split(delimiter);

            foreach (String word in words)
            {
                list.Add(word.Trim());
            }
            return list;
        }

        /// <summary>
        /// Every character of the delimiter string acts as a separate separator: "a;b,c" with ";,"
        /// gives a, b and c. Each token is trimmed and empty tokens are kept.
        /// </summary>
        public static List<string> getTokens(String stringtoTokenize, String delimiter)
        {
            List<string> lst = new List<string>();

            //Split all the charecters in delimiter
            char[] charDelimiter = new char[delimiter.Length];
            for (int i = 0; i < delimiter.Length; i++)
            {
                charDelimiter[i] = delimiter.ToCharArray()[i];
            }
            String[] words = stringtoTokenize.Split(charDelimiter);

            foreach (String word in words)
            {
                lst.Add(word.Trim());
            }
            return lst;
        }

        /// <summary>
        /// Tokens are collected into the array in the order SupportClass.Tokenizer returns them.
        /// </summary>
        public static String[] split(String argString, String argDelimeter)
        {
            SupportClass.Tokenizer tok = new SupportClass.Tokenizer(argString, argDelimeter);
            List<String> strList = new List<String>();
            while (tok.HasMoreTokens())
            {
                String strVal = tok.NextToken();
                strList.Add(strVal);
            }

            String[] retValue = new String[strList.Count];
            retValue = strList.ToArray();
            return retValue;
        }


        /// <summary>
        /// Hand-rolled split whose edge cases differ from String.Split: an empty input returns an
        /// empty array rather than one empty token.
        /// </summary>
        public static String[] split(String argString, char argDelimeter)
        {
            char[] tempString = argString.ToCharArray();
            int startPos = 0;
            List<String> strList = new List<String>();
            String token = null;
            for (int i = 0; i < tempString.Length; i++)
            {
                // Each delimiter closes the token that began at startPos. For ",a", i=0 adds an
                // empty token first and "a" follows.
                if (tempString[i] == argDelimeter)
                {
                    token = new String(tempString, startPos, i - startPos);
                    strList.Add(token);
                    startPos = i + 1;
                }

                // The last character always flushes the remainder. For "a,", the comma at i=1 adds
                // "a" and sets startPos to 2, then a length of 1-2+1=0 adds an empty string.
                if (i == (tempString.Length - 1))
                {
                    token = new String(tempString, startPos, i - startPos + 1);
                    strList.Add(token);
                }
            }

            String[] retValue = new String[strList.Count];
            retValue = strList.ToArray();
            return retValue;
        }

        /// <summary>
        /// Reads the whole stream as UTF-8 unless a byte order mark says otherwise. Disposing the
        /// reader also closes the caller's stream, and a null stream yields an empty string.
        /// </summary>
        public static String convertStreamToString(Stream argInputStream)
        {
            // To read a file content in to a string
            StringBuilder retVal = new StringBuilder();

            if (argInputStream != null)
            {
                byte[] TmpBuf = new byte[1024];
                using (StreamReader rr = new StreamReader(argInputStream))
                {
                    retVal.Append(rr.ReadToEnd());
                }
            }
            else
                return "";

            return retVal.ToString();
        }

        /// <summary>
        /// The string is a file path, not content: StreamReader(String) opens that file, so a
        /// missing file throws FileNotFoundException. Null yields an empty string.
        /// </summary>
        public static String convertStreamToString(String argInputStream)
        {
            // To read a file content in to a string
            StringBuilder retVal = new StringBuilder();

            if (argInputStream != null)
            {
                byte[] TmpBuf = new byte[1024];
                using (StreamReader rr = new StreamReader(argInputStream))
                {
                    retVal.Append(rr.ReadToEnd());
                }
            }
            else
                return "";

            return retVal.ToString();
        }

        public static String getDateInGMT()
        {
            DateTime dt = DateTime.UtcNow;
            StringBuilder tempSB = new StringBuilder();
            // Day and month names come from the current culture. The trailing space in the pattern
            // plus " GMT " leaves two spaces before GMT and one after it.
            tempSB.Append(dt.ToString("ddd, dd MMM yyyy HH:mm:ss "));
            tempSB.Append(" GMT ");
            return tempSB.ToString();
        }

        public static String getDateInGMT(long argDateInMillis)
        {
            // Emulate the Greenwich Mean Time calculation from the epoch
            DateTime dt2 = Convert.ToDateTime("1970-01-01 ");
            // The milliseconds are added to a base parsed from "1970-01-01 " in the current
            // culture, so 86400000 gives midnight of the following day, formatted like
            // getDateInGMT().
            DateTime dt = dt2.AddMilliseconds(Convert.ToDouble(argDateInMillis));
            StringBuilder tempSB = new StringBuilder();
            tempSB.Append(dt.ToString("ddd, dd MMM yyyy HH:mm:ss "));
            tempSB.Append(" GMT ");
            return tempSB.ToString();
        }

        public static String removeAnnotation(String licString)
        {
            // Spaces are removed before the cut, so the input AB CD "note" becomes ABCD"note" and
            // then ABCD. Text without a double quote comes back with only its spaces removed; null
            // throws.
            String temp = removeSpace(licString.Trim());
            int findPos = temp.IndexOf('\"');
            String retVal = temp;
            if (findPos != -1)
            {
                retVal = temp.Substring(0, findPos);
            }
            return retVal;
        }

        //	Method removeSpace
        //	argSourceString	 - The original string
        //	Remove all the space in the original licstring
        public static String removeSpace(String argSourceString)
        {
            // Only U+0020 is dropped; tabs, newlines and other whitespace are kept.
            StringBuilder dest = new StringBuilder();
            char ch;
            int len = argSourceString.Length;

            for (int i = 0; i < len; i++)
            {
                ch = argSourceString[i];
                if (ch != ' ')
                {
                    dest.Append(ch);
                }
            }
            return dest.ToString();
        }


        //	Method convertSpace
        //	argSourceString	 - The original string
        //  argReplaceSpace - Replae space with specified letter
        //	Convert all the space in the original licstring and replace with specified letter
        public static String convertSpace(String argSourceString, char argReplaceSpace)
        {
            // Each U+0020 is swapped one for one, so the length is unchanged: "a b c" with '_'
            // gives a_b_c, and other whitespace is left as is.
            StringBuilder dest = new StringBuilder();
            char ch;
            int len = argSourceString.Length;

            for (int i = 0; i < len; i++)
            {
                ch = argSourceString[i];
                if (ch == ' ')
                {
                    dest.Append(argReplaceSpace);
                }
                else
                {
                    dest.Append(ch);
                }
            }
            return dest.ToString();
        }
    }
}
