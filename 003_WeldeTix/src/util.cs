namespace WeldeTix {
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    [ComVisible(false)]
    internal enum AdoCursorMode {
        // Don't specify cursor location
        Unoptimized = 0,

        // Use client static cursor unless caller is trying to UPDATE
        // in which case use a Server-side cursor.
        Optimized = 1,

        // Use client static cursor. If the caller tries to do a positional UPDATE, 
        // the update will return an error that can be ignored as we provide
        // an alternative implementation of positioned updates in this mode
        OptimizedNoLock = 2,

        // Use a server cursor with READ_ONLY_LOCK for all queries.
        OptimizedForceLock = 3
    }

    [ComVisible(false)]
    internal enum picxBindingMode {
        Default = 0,
        Fixed = 1,   // PIC 9/X fields mapped to .NET fixed width string
        Variable = 2,  // PIC 9/X fields mapped to .NET string
        TrimAll = 3  // All character fields mapped to .NET string
    }

    [ComVisible(false)]
    internal enum DetectDateMode {
        None = 0,  // Don't do date conversions
        Client = 1,  // Client side detection of a date being set
        Server = 2   // Server side detect of date using SQL Server
    }

#if WELDETIX_UTIL_DUPLICATE // Util is built from 050_WeldeTix/src/WeldeTix/ads.cs (the ESQL parser copy)
    [ComVisible(false)]
    public class Util
    {
        Error MsgLookup = new Error();

        public static int min(int x, int y)
        {
            if (x < y)
                return x;
            else
                return y;
        }

        string theString;

        /// <summary>
        /// token keeps the source casing and is used for error text and identifiers. uc_token is
        /// its upper-cased copy, which all keyword comparisons use, so callers must pass keywords
        /// in upper case.
        /// </summary>
        string token;                    // differs from tok only in case: tok is actual.
        string uc_token;                 // uc_tok is UPPER cased version of token, for parser
        int ind,
        lastInd;     // lastind is to help with backup
        int paramCount;

        public string Token
        {
            get { return token; }
        }
        public string UC_Token
        {
            get { return uc_token; }
        }
        public int ParamCount
        {
            get { return paramCount; }
        }

        // ---------------- Constructor-----------------------------------------
        public Util(string s)
        {
            ind = 0;
            theString = s;
        }

        //----------------- InitParser -----------------------------------------

        public static Util InitParser(string str)
        {
            Util u;
            u = new Util(str);

            u.lex();
            return u;
        }

        //----------------- lex ------------------------------------------------

        private void lex()
        {
            // Saved before scanning so lastInd points just after the previous token.
            lastInd = ind;
            token = parse(theString, ref ind, false);
            uc_token = token.ToUpper();
        }

        //----------------- parse ----------------------------------------------

        public static string parse(string s, ref int i, bool stripQuotes)
        {
            StringBuilder st = new StringBuilder("");
            int strLen = s.Length;
            char ch;

            if (i >= strLen)
                return st.ToString();

            while (Char.IsWhiteSpace(s[i]))
            {
                ++i;
                if (i >= strLen)
                    return st.ToString();
            }

            // get quoted string
            if (s[i] == '\'' || s[i] == '"')
            {
                // The opening quote character decides the closing one, so 'a"b' stays a single
                // token.
                char saveCh = s[i++];
                if (!stripQuotes)
                    st.Append(saveCh);
                if (i >= strLen)
                    return st.ToString();
                while (s[i] != saveCh)
                {
                    st.Append(s[i++]);
                    // Hitting the end of input before the closing quote throws a syntax error. An
                    // input ending right after the opening quote instead returns only the quote.
                    if (i >= strLen)
                    {
                        Error e = new Error();
                        throw new System.Exception(e.GetString("IDS_SQL_MSG_SYNTAXCHK_FAIL"));
                    }
                }
                if (!stripQuotes)
                    st.Append(saveCh);
                ++i;

                // get a symbol or number
            }
            else
            {
                ch = s[i++];
                // An identifier may start with @, _ or #. Continuation characters also allow $, .
                // and -, so a-b, schema.table and COBOL names such as WS-NAME each become one
                // token. A minus between names is therefore not split off.
                if (Char.IsLetterOrDigit(ch) || ch == '@' || ch == '_' || ch == '#')
                {
                    st.Append((char)ch);
                    if (i >= strLen)
                        return st.ToString();
                    ch = s[i];
                    while (Char.IsLetterOrDigit(ch) || ch == '@' || ch == '_' || ch == '#' ||
                           ch == '$' || ch == '.' || ch == '-')
                    {
                        st.Append((char)ch);
                        ++i;
                        if (i >= strLen)
                            return st.ToString();
                        ch = s[i];
                    }
                }
                else
                {
                    // Any other character, including ':' and '?', is a one-character token.
                    st.Append((char)ch);
                }
            }
            return st.ToString();
        }

        //----------------- matches --------------------------------------------

        public static bool matches(string s, int i, string t)
        {
            // Because the test uses >=, it returns false when t would end exactly at the end of s.
            // A match must leave at least one character after it.
            if (i + t.Length >= s.Length)
                return false;
            for (int j = 0; j < t.Length; j++)
            {

                if (s[i + j] != t[j])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one blank-delimited or double-quoted word starting at i. For a quoted word the
        /// result includes both quotes. For an unquoted word, i is left on the terminating blank.
        /// There is no end-of-string check, so a word without a terminator runs past the end of s.
        /// </summary>
        public static string extractString(string s, ref int i)
        {
            while (s[i] == ' ')
                ++i;
            int now = i;
            if (s[i++] == '"')
            {
                while (s[i++] != '"') ;
            }
            else
            {
                while (s[i++] != ' ') ;
                --i;
            }
            return s.Substring(now,i-now);
        }


        //----------------- accept ---------------------------------------------

        //----------------- accept [1] ----------------------------------------------
        public void accept(string s)
        {
            if (uc_token == s)
                lex();
            else
                throw new System.Exception(String.Format(
                    MsgLookup.GetString("IDS_SQL_MSG_UNEXPECTED_TOKEN"), token.ToString()));
        }

        //----------------- flatten/private ------------------------------------

        private string flatten(string[] sa)
        {
            int i = 0;
            StringBuilder buf = new StringBuilder();
            foreach (string s in sa)
            {
                if (i > 0)
                    buf.Append(" or ");

                buf.Append(s);
                i++;

                if (buf.Length > 30)
                {
                    buf.Append("...");
                    break;
                }
            }
            return buf.ToString();
        }

        //----------------- isSQLIdent -----------------------------------------

        private bool isSQLIdent(string s)
        {
            int len = s.Length;
            if (len == 0)
                return false;

            // Any double-quoted token counts as an identifier, whatever it contains.
            if (len > 1 && s[0]=='"' && s[s.Length-1]=='"')
                return true;

            if (Char.IsLetter(s[0]) || s[0] == '@' || s[0] == '#' || s[0] == '_')
            {
                foreach (char c in s)
                {
                    if (!Char.IsLetterOrDigit(c) && c != '@' && c != '#' && c != '$' && c != '_' && c != '.')
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps in double quotes anything that is not already a plain or quoted SQL identifier.
        /// For example, order line becomes "order line". Embedded quotes are not escaped.
        /// </summary>
        public string makeSQLIdent(String s)
        {
            if (isSQLIdent(s))
                return s;
            StringBuilder buf = new StringBuilder();
            buf.Append('"');
            buf.Append(s);
            buf.Append('"');
            return buf.ToString();
        }

        //----------------- isCOBOLIdent ---------------------------------------

        private bool isCOBOLIdent(string s)
        {
            if (s.Length == 0)
                return false;
            if (Char.IsLetter(s[0]))
            {
                foreach (char c in s)
                {
                    if (!Char.IsLetterOrDigit(c) && c != '-')
                        return false;
                }
                return true;
            }
            return false;
        }

        //----------------- accept() [2] ---------------------------------------

        public string accept()
        {
            string saveTok = token;
            lex();
            return saveTok;
        }

        //----------------- accept() [2] ---------------------------------------

        public string UC_accept()
        {
            string saveUCTok = UC_Token;
            lex();
            return saveUCTok;
        }

        //----------------- accept() [3] ---------------------------------------

        public int accept(string[] sa)
        {
            int indx = 0;
            foreach (string s in sa)
            {
                if (uc_token == s)
                {
                    lex();
                    return indx;
                }
                ++indx;
            }
            Error e = new Error();
            throw new System.Exception(string.Format(
                e.GetString("IDS_SQL_MSG_WRONG_TOKEN"), flatten(sa), token.ToString()));
        }

        //----------------- acceptCOBOLIdent -----------------------------------

        public string acceptCOBOLIdent()
        {
            if (isCOBOLIdent(token))
            {
                string saveTok = token;
                lex();
                return saveTok;
            }
            throw new System.Exception(String.Format(
                MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_COBOL_TOKEN"), token.ToString()));
        }

        //----------------- acceptSQLIdent -------------------------------------

        public string acceptSQLIdent()
        {
            if (isSQLIdent(token))
            {
                string saveTok = token;
                lex();
                // Quotes are removed only from the returned value. A quoted name therefore comes
                // back as its bare text.
                return unquoteIdent(saveTok);
            }
            throw new System.Exception(String.Format(
                MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_SQL_TOKEN"), token.ToString()));
        }

        //----------------- acceptInt ------------------------------------------

        public int acceptInt()
        {
            bool isNeg = false;
            int resul;
            try
            {
                int optTok;

                // An optional sign token comes first. Because the lexer never joins '-' to a
                // following digit, -5 arrives as two tokens.
                optTok = option(new string[] { "+", "-" });
                if (optTok == 0)
                {
                    //already set default - positive values
                }
                else if (optTok == 1)
                    isNeg = true;
                // Int32.Parse also rejects values outside the int range. Every failure, including
                // overflow, is reported as the same "expected integer" message.
                int i = Int32.Parse(token);
                if (isNeg)
                    i = -i;
                lex();
                resul = i;
            }
            catch (Exception e)
            {
                string message = e.Message;
                throw new System.Exception(String.Format(
                    MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_INT"), token.ToString()));
            }
            return resul;
        }

        //----------------- acceptType -----------------------------------------

        // return type for cobol functions
        public Type acceptType()
        {
            Type result;

            switch (uc_token)
            {
                case "BOOLEAN": result = typeof(Boolean); break;
                case "SBYTE": result = typeof(SByte); break;
                case "INT16": result = typeof(Int16); break;
                case "INT32": result = typeof(Int32); break;
                case "INT64": result = typeof(Int64); break;
                case "DATETIME": result = typeof(DateTime); break;
                case "DECIMAL": result = typeof(Decimal); break;
                case "SINGLE": result = typeof(Single); break;
                case "DOUBLE": result = typeof(Double); break;

                case "BYTE":
                    lex();
                    if (uc_token == "ARRAY")
                        result = typeof(Byte[]);
                    else
                    {
                        Error e = new Error();
                        throw new System.Exception(String.Format(
                            e.GetString("IDS_SQL_MSG_EXPECTED_ARRAY"), token.ToString()));
                    }
                    break;

                case "STRING": result = typeof(String); break;
                case "OBJECT": result = typeof(Object); break;
                default:
                    Error es = new Error();
                    throw new System.Exception(String.Format(
                        es.GetString("IDS_SQL_MSG_EXPECTED_TYPE"), token.ToString()));
            }
            lex();
            return result;
        }

        //----------------- acceptHostVar --------------------------------------

        public void acceptHostVar()
        {
            switch (token)
            {
                case "?":
                    ++paramCount;
                    lex();
                    break;

                case ":":
                    lex();
                    if (token == ":")
                        lex();
                    break;

                default:
                    throw new System.Exception(String.Format(
                        MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_HVAR"), token.ToString()));
            }
        }

        //----------------- optionHostVar --------------------------------------

        public bool optionHostVar()
        {
            switch (token)
            {
                case "?":
                    ++paramCount;
                    lex();
                    return true;

                case ":":
                    lex();
                    if (token == ":")
                        lex();
                    return true;

                default:
                    return false;
            }
        }

        //----------------- option [1]  ------------------------------------

        public bool option(string s)
        {
            if (uc_token == s)
            {
                lex();
                return true;
            }
            return false;
        }


        //----------------- peek [1] -------------------------------------------

        public bool peek(string s)
        {
            if (uc_token == s)
                return true;
            return false;
        }

        //----------------- option [2]  ------------------------------------

        public int option(string[] sa)
        {
            int indx = 0;
            foreach (string s in sa)
            {
                if (uc_token == s)
                {
                    lex();
                    return indx;
                }
                ++indx;
            }
            return -1;
        }

        //----------------- atEnd ----------------------------------------------

        public bool atEnd()
        {
            // An empty token only occurs at end of input, since a quoted empty string keeps its
            // quotes.
            if (token == "")
                return true;
            return false;
        }

        //----------------- unquote --------------------------------------------

        public string unquoteIdent(string s)
        {
            // Throws on an empty string. A lone quote character (length 1) would also give a
            // negative Substring length.
            if (s[0]=='"' && s[s.Length-1]=='"')
                return s.Substring(1, s.Length-2);
            return s;
        }

        public string unquoteValue(string s)
        {
            if (s[0]=='\'' && s[s.Length-1]=='\'')
                return s.Substring(1, s.Length-2);
            return s;
        }

        //---------------- skipTo ----------------------------------------------

        public void skipTo(string s)
        {
            while(!atEnd() && UC_Token != s)
                lex();
            ind = lastInd;
        }


        //---------------- captureTo -----------------------------------------

        public string captureTo(string s)
        {
            int st = lastInd;
            while(true)
            {
                if (atEnd())
                    break;
                if (UC_Token == s)
                    break;
                lex();
            }
            return theString.Substring(st, lastInd-st);
        }

        //---------------- captureTo ----------------------------------------

        public string captureTo(string[] sa)
        {
            int st = lastInd;
            bool exitLoop = false;
            while(true)
            {
                foreach (string s in sa)
                {
                    if (s == "" && atEnd())
                    {
                        exitLoop = true;
                        break;
                    }
                    if (UC_Token == s)
                    {
                        exitLoop = true;
                        break;
                    }
                }
                if (exitLoop || atEnd())
                    break;
                lex();
            }
            return theString.Substring(st, lastInd-st);
        }

        //-----------------GetMsg --------------------------------------------


        private void GetMsg()
        {
        }
    }
#endif
}
