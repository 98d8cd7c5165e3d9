/*
 * Converts date, time and timestamp literal tokens into a year-first form with colons in the time,
 * together with a matching DbType, and binds SQLDA host variables into the command's parameter
 * collection according to per-parameter mode letters. Prepare only zeroes usage counters and
 * raises needsPrepare, and checkAndPrepare performs the provider prepare on its next call,
 * skipping it for some DBMS types. ReleaseConnection drains an open reader into a DataSet so the
 * connection can pass to another statement. Describe fills resultSetMetadata from a schema read,
 * and GenerateParameterString renders cmd.Parameters as a SQL Server style declaration list. These
 * methods share the statement's cmd, connection and SQLText members.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Diagnostics;
using System.Text;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace WeldeTix
{
    public partial class Statement
    {
        /// <summary>
        /// Tries four patterns in order: a timestamp (16+ characters), a date layout chosen by dDtv
        /// (8+ characters), a plain hh:mm:ss time (4+ characters, when tDtv is not '1') and an
        /// hh:mm AM/PM time (when tDtv is '1'). The first pattern that matches sets mappedToken and
        /// parType and returns true. Each pattern is a small state machine over literalChars: st
        /// names the field being read, k counts the digits read into it, and a non-digit is
        /// accepted only as the separator that ends the current field. When nothing matches,
        /// parType keeps the value passed in.
        /// </summary>
        private bool mapDateTimeLiteral(string token, char dDtv, char tDtv,
            out string mappedToken, ref DbType parType)
        {
            bool res = false;
            // Trailing blanks are ignored for length and scanning, but literalChars keeps the
            // whole token, so a token rebuilt from literalChars still carries them.
            int tokenLen = token.TrimEnd().Length;
            string str = token;
            char[] literalChars = str.ToCharArray();
            // Starts as a copy of the token so the out parameter has a value on every return path,
            // including the early false return when the AM/PM suffix is missing.
            mappedToken = String.Copy(token);
            // Stays 1 while the current pattern still fits and drops to 0 as soon as a character
            // breaks it; each later section tests it before trying its own pattern.
            int matching = 1;
            int yYear = 0;    // start position of the year
            int dMonth = 0;   // start position of the month
            int dDay = 0;     // start position of the day
            string ampm = "";

            // Accepts yyyy-mm-dd, a day/time separator, h or hh, two-digit minutes, two-digit
            // seconds, then '.' and up to nine fraction digits. Reaching the end of the token
            // inside any field still counts as a match, so with stampSep '-' a shorter form such
            // as '2024-03-05 14:30' (16 characters) is accepted too.
            if (tokenLen >= 16) /* Format for yyyy-mm-dd hh:mm:ss.nnnnnnnnn */
            {
                int i = 0;
                int k = 0;
                char st = 'y';
                char timeSep, milliSep, stampSep;   // separator chars
                // The mainframe dialect, or a configured '-' stamp separator, selects the dotted
                // form yyyy-mm-dd-hh.mm.ss. Otherwise hours and minutes are split by ':' and the
                // date is joined to the time by the configured tstampsep.
                if (IXLETEC.dialect == DIALECT.MAINFRAME || IXLETEC.tstampsep == '-')
                {
                    timeSep = milliSep = '.';
                    stampSep = '-';
                }
                else
                {
                    timeSep = milliSep = ':';
                    stampSep = IXLETEC.tstampsep;
                }

                // For each character, a digit extends the current field. A non-digit must be the
                // separator expected after the current field; that separator moves st on and
                // resets k to 0.
                while (i < tokenLen)
                {
                    if (!Char.IsDigit(literalChars[i]))
                    {
                        switch (st)
                        {
                            case 'y':
                                // The year must be exactly four digits before its '-'; a shorter
                                // or longer year, or a different separator, fails the whole
                                // timestamp.
                                if (k == 4 && literalChars[i] == '-')
                                {
                                    ++i;
                                    st = 'm';
                                    k = 0;
                                    continue;
                                }
                                else
                                    matching = 0;
                                break;
                            case 'm':
                                if (k > 0 && k <= 2 && literalChars[i] == '-')
                                {
                                    ++i;
                                    st = 'd';

                                    k = 0;
                                    continue;
                                }
                                else
                                    matching = 0;
                                break;
                            case 'd':
                                // The day-time separator is tstampsep itself, and when that is '-'
                                // a blank or an ISO 'T' is also allowed, e.g.
                                // '2024-03-05T14:30:00' or '2024-03-05-14.30.00'.
                                if (k > 0 && k <= 2 &&
                                    (literalChars[i] == stampSep
                                    || (stampSep == '-' && (literalChars[i] == ' '
                                                            || literalChars[i] == 'T')
                                        )
                                    )
                                )
                                {
                                    ++i;
                                    st = 'h';
                                    k = 0;
                                    continue;
                                }
                                else
                                    matching = 0;
                                break;
                            case 'h':
                                if (k > 0 && k <= 2 &&
                                    (literalChars[i] == timeSep
                                    || (stampSep == '-' && literalChars[i] == ':')
                                    )
                                )
                                {
                                    // The separator that ended the hour is stored so that the
                                    // minutes must end with the same one; '14:30.00' is rejected
                                    // when the hour used ':'.
                                    milliSep = literalChars[i];
                                    ++i;
                                    st = 'M';
                                    k = 0;
                                    continue;
                                }
                                else
                                    matching = 0;
                                break;
                            case 'M':
                                // Minutes must be exactly two digits before the stored separator.
                                if (k == 2 && literalChars[i] == milliSep)
                                {
                                    ++i;
                                    st = 's';
                                    k = 0;
                                    continue;
                                }
                                else
                                    matching = 0;
                                break;
                            case 's':
                                // Seconds must be exactly two digits, and only '.' may follow
                                // them, which starts the fraction.
                                if (k == 2 && literalChars[i] == '.')
                                {
                                    ++i;
                                    st = 'f';
                                    k = 0;
                                    continue;
                                }
                                else
                                    matching = 0;
                                break;
                            case 'f':
                                // The fraction is the last field, so any non-digit inside it fails
                                // the match.
                                matching = 0;
                                break;
                            default:
                                break;
                        }
                    }
                    // The limit is tested before the increment, so k can reach 9 and each field
                    // holds at most nine digits, e.g. a fraction of 123456789. This else branch is
                    // also the common exit for every failed separator test above.
                    if (matching > 0 && k <= 8)
                    {
                        ++k;
                        ++i;
                    }
                    else
                    {
                        matching = 0;
                        break;
                    }
                }

                // Normalize the separators of the time-stamp:
                if (matching == 1)
                {
                    // This second pass runs only after a full match and walks the same fields,
                    // rewriting the separators. It keeps the two date dashes and the '.' before
                    // the fraction, turns the day-time separator into a blank, and turns the hour
                    // and minute separators into ':'. Example: '2024-03-05-14.30.15.123456'
                    // becomes '2024-03-05 14:30:15.123456'.
                    i = 0;

                    st = 'y';
                    while (i < tokenLen)
                    {
                        if (!Char.IsDigit(literalChars[i]))
                        {
                            switch (st)
                            {
                                case 'y':
                                    ++i;
                                    st = 'm';
                                    break;
                                case 'm':
                                    ++i;
                                    st = 'd';
                                    break;
                                case 'd':
                                    literalChars[i] = ' ';
                                    ++i;
                                    st = 'h';
                                    break;
                                case 'h':
                                    literalChars[i] = ':';
                                    ++i;
                                    st = 'M';
                                    break;
                                case 'M':
                                    literalChars[i] = ':';
                                    ++i;
                                    st = 's';
                                    break;
                                case 's':
                                    ++i;
                                    st = 'f';
                                    break;
                                default:
                                    ++i;
                                    break;
                            }
                        }
                        else
                            ++i;

                    }
                    res = true;
                    mappedToken = new string(literalChars);

                    // SQL Server gets DbType.DateTime2; every other DBMS type gets
                    // DbType.DateTime.
                    if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                        parType = DbType.DateTime2;
                    else
                        parType = DbType.DateTime;
                    return true;
                } // end of processing yyyy-mm-dd hh:mm:ss.mmmmmmmm
            }
            else
                matching = 0;

            // Reached whenever the timestamp pattern did not match or the token is shorter than 16
            // characters; dDtv picks which date layout is checked.
            if (matching == 0 && tokenLen >= 8)   // either date of time forms 
            {

                int i = 0;
                int k = 0;
                matching = 1;
                int n1 = 0;   // length of the month
                int n2 = 0;   // length of the day
                char ds;
                switch (dDtv)
                {
                    case '5':    // date parameter, value already in native format
                        matching = 0;   // no need to do anything to it
                        break;
                    case ' ':      // some BOGUS FORMAT should work Like local date
                    case '3':      // native French format date (dd.mm.yyyy or dd.mm.yy)
                    case '4':      // ISO JapanEuro format (yyyy-mm-dd)
                    case '6':      // AUS (dd/mm/yyyy)
                        // These four codes share one year-first pattern: a four-digit year, a one-
                        // or two-digit month, then the day, each joined by ds. Each of the two ds
                        // separators found is rewritten in place to '-'.
                        char st = 'y';
                        // A blank datedelim falls back to '-'. Any other datedelim is used as is,
                        // so '/' accepts '2024/03/05' and yields '2024-03-05'.
                        ds = (IXLETEC.datedelim == ' ') ? '-' : IXLETEC.datedelim;
                        while (i < tokenLen)
                        {
                            if (!Char.IsDigit(literalChars[i]))
                            {
                                switch (st)
                                {
                                    case 'm':
                                        // The month is one or two digits and must end with ds
                                        // before the day can start.
                                        if (k > 0 && k <= 2 && literalChars[i] == ds)
                                        {
                                            literalChars[i] = '-';
                                            ++i;
                                            st = 'd';
                                            k = 0;
                                            continue;
                                        }
                                        else
                                            matching = 0;
                                        break;
                                    case 'd':
                                        // The day is the last field, so any non-digit after the
                                        // month separator fails the match.
                                        matching = 0;
                                        break;
                                    case 'y':
                                        if (k == 4 && literalChars[i] == ds)
                                        {
                                            literalChars[i] = '-';
                                            ++i;
                                            st = 'm';
                                            k = 0;
                                            continue;
                                        }
                                        else
                                            matching = 0;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // The limit is tested before the increment, so each field holds at
                            // most four digits; field lengths are otherwise checked only when a
                            // separator is met.
                            if (matching == 1 && k <= 3)
                            {
                                ++k;
                                ++i;
                            }
                            else
                            {
                                matching = 0;
                                break;
                            }
                        }

                        if (matching == 0 && k != 2)
                            matching = 0;

                        // The mapped token is the original text with its date separators already
                        // turned into '-'.
                        mappedToken = new string(literalChars);
                        break;
                    // US layout m/d/yyyy. The month and day lengths and the start positions of the
                    // day and year are recorded so the result can be reassembled year first.
                    case '1':              // US date (mm/dd/yyyy)
                        st = 'm';
                        ds = (IXLETEC.datedelim == ' ') ? '/' : IXLETEC.datedelim;
                        dMonth = 0;
                        while (i < tokenLen)
                        {
                            if (!Char.IsDigit(literalChars[i]))
                            {
                                switch (st)
                                {
                                    case 'm':
                                        if (k > 0 && k <= 2 && literalChars[i] == ds)
                                        {
                                            // n1 keeps the month length (1 or 2) and dDay the
                                            // index just past the separator, where the day starts;
                                            // dMonth stays 0 because the month opens the token.
                                            n1 = k;
                                            ++i;
                                            st = 'd';
                                            dDay = i;
                                            k = 0;
                                            continue;
                                        }
                                        else
                                            matching = 0;
                                        break;
                                    case 'd':
                                        if (k > 0 && k <= 2 && literalChars[i] == ds)
                                        {
                                            n2 = k;
                                            ++i;
                                            st = 'y';
                                            yYear = i;
                                            k = 0;
                                            continue;
                                        }
                                        else
                                            matching = 0;
                                        break;
                                    case 'y':
                                        matching = 0;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            if (matching == 1 && k <= 3)
                            {
                                ++k;
                                ++i;
                            }
                            else
                            {
                                matching = 0;
                                break;
                            }
                        }

                        if (k == 4 && matching == 1)
                        {
                            // Built from token rather than literalChars, keeping the month and day
                            // exactly as written. With a blank datedelim, '3/5/2024' gives
                            // '2024-3-5' and '12/31/2024' gives '2024-12-31'. A year that is not
                            // exactly four digits leaves matching at 0.
                            mappedToken = String.Format("{0}-{1}-{2}", token.Substring(yYear, 4),
                                token.Substring(dMonth, n1), token.Substring(dDay, n2));
                        }
                        else
                            matching = 0;

                        break;

                    // EURO layout d.m.yyyy, using '.' when datedelim is blank. Positions and
                    // lengths are recorded as in the US case, but with the day first.
                    case '2':         // EURO date (dd.mm.yyyy)
                        st = 'd';
                        ds = (IXLETEC.datedelim == ' ') ? '.' : IXLETEC.datedelim;
                        dDay = 0;

                        while (i < tokenLen)
                        {
                            if (!Char.IsDigit(literalChars[i]))
                            {
                                switch (st)
                                {
                                    case 'd':
                                        if (k > 0 && k <= 2 && literalChars[i] == ds)
                                        {
                                            n2 = k;
                                            ++i;
                                            st = 'm';
                                            dMonth = i;
                                            k = 0;
                                            continue;
                                        }
                                        else
                                            matching = 0;
                                        break;
                                    case 'm':
                                        if (k > 0 && k <= 2 && literalChars[i] == ds)
                                        {
                                            n1 = k;
                                            ++i;
                                            st = 'y';
                                            yYear = i;
                                            k = 0;
                                            continue;
                                        }
                                        else
                                            matching = 0;
                                        break;
                                    case 'y':
                                        matching = 0;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            if (matching > 0 && k <= 3)
                            {
                                ++k;
                                ++i;
                            }
                            else
                            {
                                matching = 0;
                                break;
                            }
                        }

                        // Example: '05.03.2024' gives dDay 0, n2 2, dMonth 3, n1 2 and yYear 6, so
                        // the result is '2024-03-05'.
                        if (k == 4 && matching > 0)
                        {
                            res = true;
                            mappedToken = String.Format("{0}-{1}-{2}", token.Substring(yYear, 4),
                                token.Substring(dMonth, n1), token.Substring(dDay, n2));
                            parType = DbType.Date;
                        }
                        else
                            matching = 0;
                        break;
                    // Any other dDtv leaves matching at 1 from above, so the common block below
                    // returns the token unchanged, typed as Date.
                    default:
                        break;
                }

                // Shared success path for the date layouts; the US case relies on it to set res
                // and parType.
                if (matching == 1)
                { // processing date yyyy-mm-dd
                    res = true;
                    parType = DbType.Date;


                    // For Oracle, a bare date of up to ten characters gets a midnight time
                    // appended, e.g. '2024-03-05' becomes '2024-03-05 00:00:00'.
                    if (connection.dbmsType == DBMSType.DBMS_Oracle &&
                        mappedToken.TrimEnd().Length <= 10)
                    {
                        mappedToken = mappedToken.TrimEnd() + " 00:00:00";  // Map in a time
                    }
                    return true;
                }
            }
            else
                matching = 0;

            // A configured timedelim is always used as the time separator. When it is blank, tDtv
            // codes '1', '3' and '4' use ':' and every other code uses '.'.
            char tds;
            if (IXLETEC.timedelim == ' ')
            { // decide if '.' or ':' is seperator char
                switch (tDtv)
                {
                    case '1':   // US
                    case '3':   // FRENCH
                    case '4':   // Japanese Euro
                        tds = ':';
                        break;
                    default: tds = '.'; break;
                }
            }
            else
                tds = IXLETEC.timedelim;

            // 24-hour time without a suffix, tried for any tDtv other than '1' after the date
            // section has failed or been skipped because the token was shorter than 8 characters.
            if (matching == 0 && !tDtv.Equals('1')
                && tokenLen >= 4)
            { // processing TIME stamps
                int h0 = 0;  // save hour position for replacement
                int m0 = 0;  // save minute position for replacement
                matching = 1;
                int i = 0;
                int k = 0;
                char st = 'h';
                while (i < tokenLen)
                {
                    if (!Char.IsDigit(literalChars[i]))
                    {
                        switch (st)
                        {
                            case 'h':
                                // The hour is one or two digits ending at tds; h0 remembers that
                                // separator's index so it can be replaced afterwards.
                                if (k > 0 && k <= 2 && literalChars[i] == tds)
                                {
                                    h0 = i;
                                    ++i;
                                    st = 'M';
                                    k = 0;
                                    continue;
                                }
                                else
                                    matching = 0;
                                break;
                            case 'M':
                                // The minute separator must be the same character the hour used,
                                // and the minutes must be exactly two digits.
                                if (k == 2 && literalChars[i] == literalChars[h0])
                                {
                                    m0 = i;
                                    ++i;
                                    st = 's';
                                    k = 0;
                                    continue;
                                }
                                else
                                    matching = 0;
                                break;
                            case 's':
                                // Seconds close the pattern; any non-digit after them fails the
                                // match.
                                matching = 0;
                                break;
                            default:
                                break;
                        }
                    }
                    // The limit is tested before the increment, so every field here is at most two
                    // digits.
                    if (matching == 1 && k <= 1)
                    {
                        ++k;
                        ++i;
                    }
                    else
                    {
                        matching = 0;
                        break;
                    }
                }
                // Should have matched hh:mm  or hh.mm with the number
                // of characters processed being equal to the datatype length
                if (matching == 1 && k == 2 && st == 's')
                {
                    // Reached only in state 's' with exactly two second digits, so a bare hh:mm is
                    // rejected. Both separators become ':', e.g. '14.30.15' with tds '.' becomes
                    // '14:30:15', while '9:30:00' stays as it is.
                    literalChars[h0] = ':';
                    if (m0 > 0)
                        literalChars[m0] = ':';   // If stamp type is good, substitute for
                                                  //  the delimiter in minutes
                }
                else
                    matching = 0;

                if (matching == 1)
                { // processing time hh:mm:ss format
                    res = true;
                    // For Oracle, the time is attached to the fixed date 1970-01-01 and passed as
                    // a full date-time string.
                    if (connection.dbmsType == DBMSType.DBMS_Oracle)
                        mappedToken = "1970-01-01 " + new string(literalChars);
                    else
                        mappedToken = new string(literalChars);

                    parType = DbType.Time;
                    return true;
                } // end of time stamp hh:mm:ss format processing
            }

            // 12-hour time with an AM or PM suffix, used only for tDtv '1'; a seconds field after
            // the minutes fails the match.
            if (matching == 0 && tDtv.Equals('1') && tokenLen >= 4)
            { // processing TIME stamps with AM/PM
                matching = 1;
                int i = 0;
                int k = 0;
                char st = 'h';
                int t1int, t2int;
                t1int = t2int = 0;
                // The uppercased copy serves only the suffix test, so 'am', 'Am' and 'AM' are
                // treated alike; scanning still uses literalChars.
                str = str.TrimEnd().ToUpper();
                // Without a suffix no pattern is left to try, so the method gives up here.
                if (!str.EndsWith("AM") && !str.EndsWith("PM"))
                    return false;
                ampm = str.Substring(str.Length - 2, 2);
                // The two suffix characters are excluded from the scan; a blank between the
                // minutes and the suffix stays inside the scanned range.
                tokenLen -= 2;

                while (i < tokenLen)
                {
                    if (!Char.IsDigit(literalChars[i]))
                    {
                        switch (st)
                        {
                            case 'h':
                                // The hour may end at tds or at a blank; its one or two digits are
                                // converted into t1int from the characters just before the
                                // separator.
                                if (k > 0 && k <= 2 &&
                                    (literalChars[i] == tds || literalChars[i] == ' '))
                                {
                                    if (k == 2)
                                        t1int = (10 * (Convert.ToInt32(literalChars[i - 2].ToString()))
                                            + Convert.ToInt32(literalChars[i - 1].ToString()));
                                    else if (k == 1)
                                        t1int = (Convert.ToInt32(literalChars[i - 1].ToString()));

                                    // Hours above 12, or hour 0 with PM, fail the match. PM adds
                                    // 12 to hours 1-11 and 12 AM becomes 0, so '12:15 AM' gives
                                    // hour 0 and '07:45 PM' gives 19.
                                    if (t1int > 12 || (t1int == 0 && ampm.Equals("PM")))
                                    {
                                        matching = 0;
                                        break;
                                    }
                                    if (ampm.Equals("PM") && t1int < 12)
                                        t1int = t1int + 12;

                                    if (ampm.Equals("AM") && t1int == 12)
                                        t1int = 0;
                                    if (t1int > 24)
                                    {
                                        matching = 0;
                                        break;
                                    }

                                    ++i;
                                    st = 'M';
                                    k = 0;
                                    continue;
                                }
                                else
                                    matching = 0;
                                break;
                            case 'M':
                                if (k <= 2)
                                {
                                    // Minutes end at the blank before the suffix or at the suffix
                                    // itself, and values over 59 are rejected. The seconds are
                                    // always written as 00.
                                    if (literalChars[i] == ' ')
                                    {
                                        if (k == 2)
                                            t2int = (10 * (Convert.ToInt32(literalChars[i - 2].ToString()))
                                                + Convert.ToInt32(literalChars[i - 1].ToString()));
                                        else if (k == 1)
                                            t2int = (Convert.ToInt32(literalChars[i - 1].ToString()));

                                        if (t2int > 59)
                                            matching = 0;
                                        // The blank before the suffix is consumed, but st stays
                                        // 'M' and k is reset. The check after the loop then finds
                                        // k at 0 and keeps the minutes already computed here.
                                        ++i;
                                        k = 0;
                                        continue;
                                    }
                                    else
                                        matching = 0;
                                    break;
                                }
                                else
                                    matching = 0;
                                break;
                            default:
                                break;
                        }
                    }
                    if (matching == 1 && k <= 1)
                    {
                        ++k;
                        ++i;
                    }
                    else
                    {
                        matching = 0;
                        break;
                    }
                }

                // Handles minutes that run straight into the suffix with no blank, e.g. '10:30PM',
                // converting the last one or two digits.
                if (matching == 1 && st == 'M' && k > 0)
                {
                    if (k == 2)
                        t2int = (10 * (Convert.ToInt32(literalChars[i - 2].ToString()))
                            + Convert.ToInt32(literalChars[i - 1].ToString()));
                    else
                        t2int = (Convert.ToInt32(literalChars[i - 1].ToString()));
                    if (t2int > 59)
                        matching = 0;
                }

                if (matching == 1)
                { // processing time hh:mm AM/PM format
                    // Hour and minutes are formatted without zero padding and seconds fixed at 00:
                    // '07:45 PM' gives '19:45:00' and '12:15 AM' gives '0:15:00'. Oracle gets the
                    // same text after '1970-01-01 '.
                    if (connection.dbmsType == DBMSType.DBMS_Oracle)
                        mappedToken = "1970-01-01 " + String.Format("{0}:{1}:00", t1int, t2int);
                    else
                        mappedToken = String.Format("{0}:{1}:00", t1int, t2int);
                    res = true;
                    parType = DbType.Time;
                    return true;
                } // end of time stamp hh:mm AM/PM format processing
            }
            // Only reached when no pattern matched, so res is still false here.
            return res;
        }

        // This method is only called for static SQL executed with MFGENERICSQL()
        public void BindParameters(SQLDA sqlda, bool namedParams, string paramPrefix)
        {

            // A local copy, so the increment for a procedure-name slot below affects only this
            // binding pass and not this.paramCount.
            int paramCount = this.paramCount;
            string grabbedPname;
            // Process procedure name  if scheduled/expected
            if (procNameParam >= 0)
            {
                // That SQLDA entry carries the procedure name as data. Its trimmed text replaces
                // procNameMarker in the command and becomes procedureName, and the loop count
                // grows by one.
                grabbedPname = sqlda.SQLParams[procNameParam].sqldata.ToString().TrimEnd();
                this.SQLText = this.cmd.CommandText.Replace(procNameMarker, grabbedPname);
                this.cmd.CommandText = SQLText;
                ++paramCount;
                procedureName = grabbedPname;
            }

            int actualSqldParam;  // original paramCount variable including CALL procName, if dynamic CALL
            // Without an SQLDA, the parameter count itself is used as the limit on SQLDA reads.
            if (sqlda == null)   // zero parameters
            {
                actualSqldParam = paramCount;

                // With nothing to bind, SqlClient commands still get one Int16 ReturnValue
                // parameter; other providers get none. Binding ends here either way.
                if (paramCount == 0 && cmd.Parameters.Count == 0)
                {  // Zero parameters would be bound/only defined for SP calls to SQL Server
                    if (connection.providerNamespace == "System.Data.SqlClient")
                    {
                        IDbDataParameter parameter = cmd.CreateParameter();
                        parameter.Direction = System.Data.ParameterDirection.ReturnValue;
                        parameter.DbType = System.Data.DbType.Int16;  // Treat like byte
                        cmd.Parameters.Add(parameter);
                    }

                    return;
                }
            }
            else
                actualSqldParam = sqlda.sqld;

            // dynamic procedure calls and dynamic cursors should clear the parameters 
            // collection but static procedure calls and static procedure cursors should
            // not clear the parameters collection because some of the parameters were 
            // added when the procedure was prepared
            StatementType st = statType;
            // Other statement types keep the collection, and their existing entries are refilled
            // or replaced by position below.
            switch (st)
            {
                case StatementType.dynamicSQL:
                case StatementType.procedureCall:
                case StatementType.dynamicCursor:
                    {
                        this.cmd.Parameters.Clear();
                        break;
                    }

            }

            // k walks sqlda.SQLParams and can fall behind i, because 'U' slots use no entry.
            // paramSkipped counts 'N' slots, so fillParam receives a position with those slots
            // removed.
            int k = 0;
            int paramSkipped = 0;
            for (int i = 0; i < paramCount; i++)
            {
                IDbDataParameter parameter = null;
                SQLParam pa = null;
                bool dTflag = true;     // default to true (this is unneeded by 
                                        // non-Access providers)

                if (this.paramDateTimeFlag != null &&
                   this.paramDateTimeFlag[i] != 'Y')
                {
                    dTflag = false;   // indicate this parameter not to be treated
                                      //  as a DateTime
                }

                // Without mode letters, or once k has reached paramModes.Length (the test uses k
                // while the mode lookup below uses i), parameters are bound in order. Their
                // direction comes from the statement: InputOutput for PL/SQL, Output for Oracle
                // RETURNING slots from firstReturningParam on, Input otherwise.
                if (paramModes == null || k >= paramModes.Length)
                {
                    // create new parameters
                    if (i >= cmd.Parameters.Count)
                    {
                        // pa stays null when there is no SQLDA or its entries are used up, and it
                        // is passed to fillParam as is.
                        if (sqlda != null && k < actualSqldParam) pa = sqlda.SQLParams[k];
                        parameter = (IDbDataParameter)cmd.CreateParameter();

                        if (isplsql)
                        {
                            parameter.Direction = System.Data.ParameterDirection.InputOutput;
                        }
                        else
                            if (isOracleReturning && i >= firstReturningParam)
                        {
                            // RETURNING slots receive values from the database. They are marked
                            // null on input and, unless the original type is Currency, go back to
                            // their original SQL type.
                            dTflag = false;
                            parameter.Direction = System.Data.ParameterDirection.Output;
                            pa.sqlnull = true;
                            if (pa.originalSqltype != DbType.Currency)
                            {
                                pa.sqltype = pa.originalSqltype;
                            }
                        }
                        else
                        {
                            parameter.Direction = System.Data.ParameterDirection.Input;
                        }

                        // The flag passed here is true, while the reuse branch below passes false,
                        // matching whether the parameter was just created.
                        fillParam(parameter, pa, namedParams, paramPrefix, i,
                                  true, dTflag);
                        k++;
                    }
                    else
                    {
                        // A parameter already at position i, such as one added when a static
                        // procedure was prepared, is refilled in place and not added again.
                        parameter = (IDbDataParameter)cmd.Parameters[i];
                        if (k < actualSqldParam) pa = sqlda.SQLParams[k];
                        fillParam(parameter, pa, namedParams, paramPrefix, i,
                                  false, dTflag);
                        k++;
                        continue;   // the parameter is already in the collection
                    }
                }
                else
                {

                    // Example with paramModes "INO": slot 0 binds SQLParams[0] as Input at
                    // position 0, slot 1 ('N') skips SQLParams[1], and slot 2 binds SQLParams[2]
                    // as Output at fillParam position 1.
                    char mode = paramModes[i];


                    switch (mode)
                    {
                        // Each of D, I, O and B creates a parameter with its direction, fills it
                        // from the next SQLDA entry, and falls through to the add-or-replace step
                        // at the end of the loop.
                        case 'D':
                        case 'I':
                            parameter = (IDbDataParameter)cmd.CreateParameter();
                            parameter.Direction = System.Data.ParameterDirection.Input;
                            fillParam(parameter, sqlda.SQLParams[k], namedParams, paramPrefix,
                                      i - paramSkipped, true, dTflag);
                            k++;
                            break;

                        case 'O':  // output
                            parameter = (IDbDataParameter)cmd.CreateParameter();
                            parameter.Direction = System.Data.ParameterDirection.Output;

                            fillParam(parameter, sqlda.SQLParams[k], namedParams, paramPrefix,
                                      i - paramSkipped, true, dTflag);
                            k++;
                            break;

                        case 'B':  // bidirectional
                            parameter = (IDbDataParameter)cmd.CreateParameter();
                            parameter.Direction = System.Data.ParameterDirection.InputOutput;

                            fillParam(parameter, sqlda.SQLParams[k], namedParams, paramPrefix,
                                      i - paramSkipped, true, dTflag);
                            k++;
                            break;

                        case 'R':

                            if (statType == StatementType.procedureCall ||
                                statType == StatementType.staticProcedureCursor)
                            {
                                // For procedure calls on Oracle, the return slot is bound as an
                                // ordinary Output parameter instead of ReturnValue.
                                if (connection.dbmsType == DBMSType.DBMS_Oracle)
                                {
                                    parameter = (IDbDataParameter)cmd.CreateParameter();
                                    parameter.Direction = System.Data.ParameterDirection.Output;

                                    fillParam(parameter, sqlda.SQLParams[k], namedParams, paramPrefix,
                                              i - paramSkipped, true, dTflag);
                                    k++;
                                    break;
                                }
                            }
                            // In every other case, the slot becomes a ReturnValue parameter filled
                            // from the next SQLDA entry.
                            parameter = (IDbDataParameter)cmd.CreateParameter();
                            parameter.Direction =
                                    System.Data.ParameterDirection.ReturnValue;

                            fillParam(parameter, sqlda.SQLParams[k], namedParams, paramPrefix,
                                      i - paramSkipped, true, dTflag);
                            k++;

                            /* Next section is for processing SP calls from SQL Server */
                            if (statType == StatementType.procedureCall ||
                                statType == StatementType.staticProcedureCursor)
                            {
                                // For SqlClient procedure calls, the command is wrapped with
                                // 'begin declare <name> <type>' before it and 'select <name> end'
                                // after it. The parameter is kept in resultParam with
                                // useSQLServerScalar set, and continue skips adding it to the
                                // collection.
                                if (connection.providerNamespace == "System.Data.SqlClient")
                                {
                                    //  SQL Server doesn't directly provide a return value place holder
                                    //  in the SQL. It is necessary to construct it:  
                                    StringBuilder strBld = new StringBuilder("begin \ndeclare ");
                                    strBld.Append(parameter.ParameterName);
                                    strBld.Append("\n");
                                    StringBuilder strBld2 = new StringBuilder("\n select ");
                                    strBld2.Append(parameter.ParameterName);
                                    strBld2.Append("\n end");

                                    // The type text follows the parameter's DbType: String uses
                                    // its Size, Decimal its Precision and Scale, and all date and
                                    // time kinds declare datetime. Boolean, Currency, Guid,
                                    // Object, SByte and unlisted types append no type text.
                                    switch (parameter.DbType)
                                    {
                                        case System.Data.DbType.String:
                                            strBld.Append(" varchar(");
                                            strBld.Append(parameter.Size.ToString());
                                            strBld.Append("); ");
                                            break;
                                        case System.Data.DbType.Decimal:
                                            strBld.Append(" decimal(");
                                            strBld.Append(parameter.Precision.ToString());
                                            strBld.Append(", ");
                                            strBld.Append(parameter.Scale.ToString());
                                            strBld.Append(");");
                                            break;

                                        case System.Data.DbType.Byte:
                                            strBld.Append(" tinyint;");
                                            break;
                                        case System.Data.DbType.Int16:
                                            strBld.Append(" smallint;");
                                            break;
                                        case System.Data.DbType.Int32:
                                            strBld.Append(" int;");
                                            break;
                                        case System.Data.DbType.Int64:
                                            strBld.Append(" bigint;");
                                            break;
                                        case System.Data.DbType.Single:
                                            strBld.Append(" real;");
                                            break;
                                        case System.Data.DbType.Double:
                                            strBld.Append(" float;");
                                            break;

                                        case System.Data.DbType.Date:
                                        case System.Data.DbType.DateTime:
                                        case System.Data.DbType.Time:
                                        case System.Data.DbType.DateTime2:
                                            strBld.Append(" datetime;");
                                            break;

                                        case System.Data.DbType.Boolean:
                                            break;
                                        case System.Data.DbType.Currency:
                                            break;
                                        case System.Data.DbType.Guid:
                                            break;
                                        case System.Data.DbType.Object:
                                            break;
                                        case System.Data.DbType.SByte:
                                            break;
                                    }

                                    // SQLText and cmd.CommandText both receive the wrapped text,
                                    // e.g. an Int32 slot yields a declare ending in ' int;' ahead
                                    // of the original command.
                                    SQLText = strBld.ToString() + cmd.CommandText + strBld2.ToString();
                                    cmd.CommandText = SQLText;
                                    useSQLServerScalar = true;
                                    resultParam = parameter;
                                    continue;   // the value is returned by the generated select
                                }
                            }
                            break;

                        case 'U':
                            {
                                // Procedures that have CURSOR parameters passed by reference must be 
                                // declared as output parameters.  This means that a procedure that 
                                // has a CURSOR parameter cannot be said to return a value in the way a 
                                // function can give back a result set.  
                                // This behavior varies depending on the database. E.g, on SQL Server, 
                                // any procedure that has a CURSOR parameter can return a result set in 
                                // the same way as any non-cursor procedure.

                                if ((statType != StatementType.procedureCall &&
                                    statType != StatementType.staticProcedureCursor &&
                                    statType != StatementType.dynamicCursor) ||
                                    connection.dbmsType != DBMSType.DBMS_Oracle)
                                {
                                    // Outside Oracle procedure and cursor statements, the slot
                                    // yields no parameter at all, and k is not advanced, so no
                                    // SQLDA entry is used.
                                    continue;    // with next for loop iteration
                                }
                                else
                                {
                                    parameter =
                                        (IDbDataParameter)cmd.CreateParameter();
                                    parameter.Value = System.DBNull.Value;
                                    parameter.Direction = System.Data.ParameterDirection.Output;

                                    // The cursor type is set through reflection, looking up a
                                    // property and an enum member by name on the provider's
                                    // parameter class, because this code only holds an
                                    // IDbDataParameter.
                                    Type parType = parameter.GetType();
                                    object o;
                                    // System.Data.OracleClient parameters get their OracleType set
                                    // to Cursor.
                                    if (connection.providerNamespace == "System.Data.OracleClient")
                                    {
                                        PropertyInfo prop = parType.GetProperty("OracleType");
                                        o = Enum.Parse(prop.PropertyType, "Cursor");
                                        prop.SetValue(parameter, o, null);
                                    }

                                    if ((connection.oraclePrefix).Length > 0)
                                    {
                                        // This Oracle provider, does not expose 
                                        // OracleParameter pars but has a way of doing the
                                        // same thing using OracleDbType.RefCursor

                                        PropertyInfo prop = parType.GetProperty("OracleDbType");
                                        // This setting and the OracleClient one both apply when
                                        // both conditions hold. Neither advances k, so cursor
                                        // slots use no SQLDA entry.
                                        o = Enum.Parse(prop.PropertyType, "RefCursor");
                                        prop.SetValue(parameter, o, null);
                                    }
                                }
                            }
                            break;

                        // 'N' uses an SQLDA entry without creating a parameter and shifts every
                        // later fillParam position down by one.
                        case 'N':    // not output or return
                            paramSkipped++;
                            k++;
                            continue;

                        default:
                            break;
                    }

                }

                // Slots beyond the current collection are appended; otherwise the parameter at
                // position i is replaced by the new object.
                if (i >= cmd.Parameters.Count)
                {
                    cmd.Parameters.Add(parameter);
                }
                else
                {
                    cmd.Parameters[i] = parameter;
                }
            }
        }


        ///*******************************************************
        ///  Mark the statement to be prepared
        ///******************************************************* 
        public void Prepare()
        {
            try
            {
                // Zeroes the usage and row-count statistics kept for this statement; the provider
                // prepare itself waits for checkAndPrepare.
                useCount = 0;
                totalRowCount = 0;
                zeroRowCount = 0;
                minCount = 0;
                minRowCount = 0;
                maxCount = 0;
                maxRowCount = 0;
                needsPrepare = true; // so next execute do a prepare
            }
            catch (Exception e)
            {
                // Failures are handed to errorHandler.ProcessException together with this
                // statement.
                errorHandler.ProcessException(e, this);
            }
        }
        /// <summary>
        /// Case-insensitive prefix test on the trimmed text for CREATE, DROP, ALTER, GRANT, REVOKE
        /// or TRUNCATE; e.g. '  drop table t' is DDL and 'select * from t' is not. Only the start
        /// of the text is examined.
        /// </summary>
        internal bool isDDL(string s)
        {
            s = s.ToUpper().Trim();
            if (s.StartsWith("CREATE"))
            {
                return true;
            }
            if (s.StartsWith("DROP"))
            {
                return true;
            }
            if (s.StartsWith("ALTER"))
            {
                return true;
            }
            if (s.StartsWith("GRANT"))
            {
                return true;
            }
            if (s.StartsWith("REVOKE"))
            {
                return true;
            }
            if (s.StartsWith("TRUNCATE"))
            {
                return true;
            }

            return false;

        }
        ///*******************************************************
        ///  Check to see if needs preparing
        ///******************************************************* 
        internal void checkAndPrepare()
        {
            // Runs at most once per Prepare call.
            if (needsPrepare)
            {
                // The prepare is skipped for PostgreSQL inside an active transaction,
                // for DDL on Oracle (DDL can't be prepared there) and for DB2,
                // whose Prepare() requires provider specific parameter implementations.
                if (connection.dbmsType != DBMSType.DBMS_Postgres || !connection.transactionActive)
                {
                    if (connection.dbmsType != DBMSType.DBMS_Oracle || !isDDL(cmd.CommandText))
                    {
                        if (connection.dbmsType != DBMSType.DBMS_DB2)
                        {
                            cmd.Prepare();
                        }
                    }
                }
                // needsPrepare is cleared and isPrepared set even when one of the DBMS checks
                // above skipped cmd.Prepare.
                isPrepared = true;
                needsPrepare = false;
            }
        }
        /// <summary>
        /// Lets another statement take the shared connection. It drains this statement's open
        /// reader into StatementDataSet, one DataTable per result set with columns, then clears
        /// connectionOwner. DataReader must be non-null on entry.
        /// </summary>
        internal void ReleaseConnection(Statement newOwner)
        {
            // A statement handing the connection to itself keeps its reader open and changes
            // nothing.
            if (this == newOwner)
                return;

            // A DataSet already present is reused, and the tables from an earlier release are
            // discarded.
            if (this.StatementDataSet == null)
            {
                this.StatementDataSet = new System.Data.DataSet();
                // this is needed to get around the "not all constraints are 
                // violated" error when loading returns
                this.StatementDataSet.EnforceConstraints = false;
            }
            else
                this.StatementDataSet.Tables.Clear();

            // The loop ends only when the reader is closed. DataTable.Load consumes one result set
            // and advances the reader, while result sets without columns are stepped past with
            // NextResult.
            while (!this.DataReader.IsClosed)
            {
                if (this.DataReader.FieldCount > 0)
                {
                    // resultSetMetadata is overwritten for each result set with columns, so the
                    // schema of the last one remains.
                    this.resultSetMetadata = this.DataReader.GetSchemaTable();
                    this.StatementDataSet.Tables.Add();
                    this.StatementDataSet.Tables[this.StatementDataSet.Tables.Count - 1].Load(this.DataReader);
                }
                else
                    if (!this.DataReader.NextResult())
                {
                    // No further result set is left, so closing the reader ends the loop.
                    this.DataReader.Close();
                }
            }

            this.DataReader.Dispose();
            this.DataReader = null;
            // The reader is gone, so the row position is reset to -1.
            this.CurrentRow = -1;

            // Clearing the owner marks the connection as free for the next statement.
            connection.connectionOwner = null;
        }

        ///*******************************************************
        ///  Generate a description of the result columns
        ///******************************************************* 
        public void Describe(string SQLText)
        {
            // With a reader already open, its schema is used directly and the command is not
            // touched.
            if (this.DataReader != null)
            {
                this.resultSetMetadata = this.DataReader.GetSchemaTable();
                return;
            }

            // Save the original SQL text
            string origSQLText = SQLText;
            
            // The ADO.NET Provider for SQL Server doesn't support FOR UPDATE OF syntax.
            // So to describe such a query, the FOR UPDATE clause is processed first.
            if (connection.dbmsType == DBMSType.DBMS_MSSqlServer || connection.dbmsType == DBMSType.DBMS_Postgres)
                SQLText = processForUpdate(SQLText, true);
            

            try
            {
                // replaceParamMarkers is called with no named parameters, an empty prefix, no
                // SQLDA and the dynamicSQL type before the text is set on the command.
                SQLText = replaceParamMarkers(SQLText, false, "", null, true, StatementType.dynamicSQL);
                cmd.CommandText = SQLText;

                IDataReader dr;
                // PostgreSQL is read with KeyInfo, which in ADO.NET runs the query and adds key
                // column information. Every other DBMS uses SchemaOnly, which asks only for column
                // information.
                if (connection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    dr = cmd.ExecuteReader(CommandBehavior.KeyInfo); ;
                }
                else
                {
                    dr = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                }
                // The schema table becomes resultSetMetadata, and the reader is closed right away
                // since no rows are needed.
                this.resultSetMetadata = dr.GetSchemaTable();
                dr.Close();
                dr.Dispose();
            }
            catch (Exception e)
            {
                // A failure leaves resultSetMetadata as it was and is handed to errorHandler; the
                // command text is still restored below.
                errorHandler.ProcessException(e, this);
            }


            // This SQLText is the method parameter, which hides the field of the same name, so the
            // assignment changes only the local copy. cmd.CommandText ends as the text passed in,
            // not whatever it held before the call.
            SQLText = origSQLText;  // restore the sql to original form
            cmd.CommandText = SQLText;
        }

        private String GenerateParameterString()
        {
            StringBuilder sbuf = new StringBuilder();

            foreach (IDbDataParameter par in cmd.Parameters)
            {
                // MSSqlServer provides implicit support, so exclude from generated procedure parameters
                if (par.Direction == ParameterDirection.ReturnValue)
                {
                    continue;
                }
                // Add param separator comma
                if (sbuf.Length > 0)
                    sbuf.Append(", ");

                sbuf.Append(par.ParameterName);
                sbuf.Append(' ');
                switch (par.DbType)
                {
                    case DbType.AnsiString:
                        sbuf.Append("varchar(");
                        // Size -1 becomes 'max' only for SQL Server; on other DBMS types the -1 is
                        // written out as is.
                        if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && par.Size == -1)
                        {
                            sbuf.Append("max");
                        }
                        else
                            sbuf.Append(par.Size.ToString());
                        sbuf.Append(')');
                        break;
                    case DbType.AnsiStringFixedLength:
                        // A fixed-length string of size -1 on SQL Server becomes varchar(max)
                        // rather than char.
                        if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && par.Size == -1)
                        {
                            sbuf.Append("varchar(max)");
                        }
                        else
                        {
                            sbuf.Append("char(");
                            sbuf.Append(par.Size.ToString());
                            sbuf.Append(')');
                        }
                        break;
                    case DbType.Binary:
                        sbuf.Append("varbinary(");
                        sbuf.Append(par.Size.ToString());
                        sbuf.Append(')');
                        break;
                    case DbType.Boolean:
                        sbuf.Append("bit");
                        break;
                    case DbType.Byte:
                        sbuf.Append("tinyint");
                        break;
                    case DbType.Date:
                        sbuf.Append("date");
                        break;
                    case DbType.DateTime:
                        sbuf.Append("datetime");
                        break;
                    case DbType.DateTime2:
                        sbuf.Append("datetime2");
                        break;
                    case DbType.DateTimeOffset:
                        sbuf.Append("datetimeoffset");
                        break;
                    // Decimal writes precision and scale from the parameter, e.g. precision 9 and
                    // scale 2 give 'decimal(9,2)'.
                    case DbType.Decimal:
                        sbuf.Append("decimal(");
                        sbuf.Append(par.Precision.ToString());
                        sbuf.Append(',');
                        sbuf.Append(par.Scale);
                        sbuf.Append(')');
                        break;
                    case DbType.Double:
                        sbuf.Append("float");
                        break;
                    case DbType.Int16:
                        sbuf.Append("smallint");
                        break;
                    case DbType.Int32:
                        sbuf.Append("int");
                        break;
                    case DbType.Int64:
                        sbuf.Append("bigint");
                        break;
                    case DbType.SByte:
                        // SByte is written as tinyint, the same as Byte.
                        sbuf.Append("tinyint");
                        break;
                    case DbType.Single:
                        sbuf.Append("real");
                        break;
                    case DbType.String:
                        sbuf.Append("nvarchar(");
                        if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && par.Size == -1)
                        {
                            sbuf.Append("max");
                        }
                        else
                            sbuf.Append(par.Size.ToString());
                        sbuf.Append(')');
                        break;
                    case DbType.StringFixedLength:
                        if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && par.Size == -1)
                        {
                            sbuf.Append("nvarchar(max)");
                        }
                        else
                        {
                            sbuf.Append("nchar(");
                            sbuf.Append(par.Size.ToString());
                            sbuf.Append(')');
                        }
                        break;
                    case DbType.Time:
                        sbuf.Append("time");
                        break;
                    case DbType.Xml:
                        sbuf.Append("xml");
                        break;
                    default:
                        // Types without a mapping are written as 'UnknownType'.
                        sbuf.Append("UnknownType");
                        break;
                }
                // Only Output and InputOutput get the ' output' marker; Input and any other
                // direction add nothing.
                switch (par.Direction)
                {
                    case ParameterDirection.Output:
                    case ParameterDirection.InputOutput:
                        sbuf.Append(" output");
                        break;
                    case ParameterDirection.Input:
                        break;
                    default:
                        break;
                }

            }
            // An empty collection, or one holding only ReturnValue parameters, gives an empty
            // string.
            return sbuf.ToString();
        }
    }
    // End of Statement class declaration
}
