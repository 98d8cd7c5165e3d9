/*
 * Turns literal date and time text into forms a database accepts, binds SQLDA entries to the
 * command's parameters, defers preparation, and buffers or describes result sets. The methods
 * share the statement's state: cmd and its CommandText and Parameters, connection (its dbmsType,
 * provider namespace and owner), the open DataReader, resultSetMetadata, and the needsPrepare and
 * isPrepared flags. Prepare only resets counters and sets needsPrepare, and checkAndPrepare does
 * the real cmd.Prepare once. BindParameters must run before execution so that cmd.Parameters lines
 * up with the markers in CommandText. ReleaseConnection reads every pending result into
 * StatementDataSet before the connection passes to another statement.
 */
using System;
using System.Data;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using QuabeVex.COBOL.Runtime;

namespace WeldeTix
{
    public partial class Statement
    {
        /// <summary>
        /// Tries three readings of the token in order: timestamp, then date, then time. The first
        /// one that matches returns true with mappedToken rewritten and parType set. Each reading
        /// is a character-by-character state machine, where curSep names the field being scanned
        /// and digitCount counts its digits. dDtv selects the date layout and tDtv the time layout.
        /// Lengths come from the token with trailing blanks trimmed, but strings built from buffer
        /// keep the untrimmed characters.
        /// </summary>
        private bool mapDateTimeLiteral(String token, char dDtv, char tDtv, out String mappedToken, ref DbType parType)
        {
            bool converted = false;
            Boolean accepted = true;
            int tLen;
            char ch;
            int digitCount;
            char curSep;
            string tString;
            char[] buffer;
            char timeSeparator, dateSeparator;
            int startPosition;
            startPosition = 0;
            int yearStart = 0;
            int monthStart = 0;
            int dayStart = 0;
            int monthLength = 0;
            int dayLength = 0;
            // tLen ignores trailing spaces, so every scan loop stops before them.
            tLen = token.TrimEnd().Length;
            tString = token;
            buffer = tString.ToCharArray();
            string meridiem = "";      // for Extend 'am' or 'pm' suffix
            // Starts as a copy of the input, and later branches replace it when they rewrite the
            // text.
            mappedToken = string.Copy(token);

            // Only tokens with at least 16 significant characters are tried as timestamps;
            // '2001-02-03 10:30' is exactly 16.
            if (tLen >= 16)
            {
                // Check for timestamp
                startPosition = 0;
                digitCount = 0;
                curSep = 'y';

                // In mainframe dialect, or when tstampsep is '-', the form is
                // yyyy-mm-dd-hh.mm.ss.ffffff; the date/time break may also be a space or 'T', and
                // ':' is also allowed after the hour. Otherwise tstampsep separates date from time
                // and ':' separates the time fields.
                if (IXLETEC.dialect == DIALECT.MAINFRAME || IXLETEC.tstampsep == '-')
                {
                    timeSeparator = '.';
                    dateSeparator = '.';
                    ch = '-';
                }
                else
                {
                    timeSeparator = ':';
                    dateSeparator = ':';
                    ch = IXLETEC.tstampsep;
                }

                // This first pass only validates and never writes to buffer, so a rejected
                // timestamp leaves buffer unchanged for the date and time attempts.
                while (startPosition < tLen)
                {
                    if (!char.IsDigit(buffer[startPosition]))
                    {
                        switch (curSep)
                        {
                            case 'y':
                                // The year must be exactly four digits followed by '-', in every
                                // dialect.
                                if (digitCount == 4 && buffer[startPosition] == '-')
                                {
                                    startPosition++;
                                    curSep = 'm';
                                    digitCount = 0;
                                    continue;
                                }
                                accepted = false;
                                break;

                            case 'm':
                                if (digitCount > 0 && digitCount <= 2 && buffer[startPosition] == '-')
                                {
                                    startPosition++;
                                    curSep = 'd';
                                    digitCount = 0;
                                    continue;
                                }
                                accepted = false;
                                break;

                            case 'd':
                                if (digitCount > 0 && digitCount <= 2)
                                {
                                    // The day must have one or two digits and be followed by the
                                    // date/time separator, or by a space or 'T' in the '-' style.
                                    if (buffer[startPosition] == ch || (ch == '-' && (buffer[startPosition] == ' ' || buffer[startPosition] == 'T')))
                                    {
                                        startPosition++;
                                        curSep = 'h';
                                        digitCount = 0;
                                        continue;
                                    }
                                }
                                accepted = false;
                                break;

                            case 'h':
                                if (digitCount > 0 && digitCount <= 2)
                                {
                                    if (buffer[startPosition] == timeSeparator || (ch == '-' && buffer[startPosition] == ':'))
                                    {
                                        // Whichever separator follows the hour is stored in
                                        // dateSeparator, so the minute must be followed by the
                                        // same character; in mainframe mode '10:30.45' is rejected
                                        // but '10:30:45' and '10.30.45' are accepted.
                                        dateSeparator = buffer[startPosition];
                                        startPosition++;
                                        curSep = 'M';
                                        digitCount = 0;
                                        continue;
                                    }
                                }
                                accepted = false;
                                break;

                            case 'M':
                                if (digitCount == 2 && buffer[startPosition] == dateSeparator)
                                {
                                    startPosition++;
                                    curSep = 's';
                                    digitCount = 0;
                                    continue;
                                }
                                accepted = false;
                                break;

                            case 's':
                                // Seconds need exactly two digits, and only '.' may follow them to
                                // start the fractional part.
                                if (digitCount == 2 && buffer[startPosition] == '.')
                                {
                                    startPosition++;
                                    curSep = 'f';
                                    digitCount = 0;
                                    continue;
                                }
                                accepted = false;
                                break;

                            case 'f':
                                // Once in the fraction, any non-digit character rejects the token.
                                accepted = false;
                                break;
                        }
                    }
                    // A field may reach nine digits before this check fails. The separator tests
                    // already fix the other fields, so in practice this limits the fraction to
                    // nine digits.
                    if (accepted && digitCount <= 8)
                    {
                        digitCount++;
                        startPosition++;
                    }
                    else
                    {
                        accepted = false;
                        break;
                    }
                }
                // The second pass rewrites separators in place: the one after the day becomes a
                // space, and those after the hour and minute become ':'. The date dashes and the
                // '.' before the fraction stay. Example: '2001-02-03-10.30.45.123456' becomes
                // '2001-02-03 10:30:45.123456'.
                if (accepted == true)
                {
                    startPosition = 0;
                    curSep = 'y';

                    while (startPosition < tLen)
                    {
                        if (!char.IsDigit(buffer[startPosition]))
                        {
                            switch (curSep)
                            {
                                case 'y':
                                    startPosition++;
                                    curSep = 'm';
                                    break;

                                case 'm':
                                    startPosition++;
                                    curSep = 'd';
                                    break;

                                case 'd':
                                    buffer[startPosition] = ' ';
                                    startPosition++;
                                    curSep = 'h';
                                    break;

                                case 'h':
                                    buffer[startPosition] = ':';
                                    startPosition++;
                                    curSep = 'M';
                                    break;

                                case 'M':
                                    buffer[startPosition] = ':';
                                    startPosition++;
                                    curSep = 's';
                                    break;

                                case 's':
                                    startPosition++;
                                    curSep = 'f';
                                    break;
                            }
                        }
                        else
                        {
                            startPosition++;
                        }
                    }

                    converted = true;
                    mappedToken = new string(buffer);
                    // SQL Server connections bind the timestamp as DateTime2, and all others as
                    // DateTime.
                    if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                    {
                        parType = DbType.DateTime2;
                    }
                    else
                    {
                        parType = DbType.DateTime;
                    }
                    return true;
                }
            }
            else
            {
                accepted = false;
            }

            // Check for date only.
            if (accepted == false && tLen >= 8)
            {
            startPosition = 0;
            digitCount = 0;

            accepted = true;
                switch (dDtv)
                {
                    case '5':   // date not configured
                        // A date layout of '5' rejects every date, and the time attempts follow.
                        accepted = false;
                        break;

                    case ' ':   // unknown
                    case '3':   // is ISO or JIS
                    case '4':   // is EUR
                    case '6':   // is USA
                        //
                        curSep = 'y';
                        // A configured datedelim takes precedence, and '-' is the default for the
                        // ISO-style layouts.
                        if (IXLETEC.datedelim != ' ')
                        {
                            ch = IXLETEC.datedelim;
                        }
                        else
                        {
                            ch = '-';
                        }

                        // The year needs exactly four digits and the month one or two, each
                        // followed by the delimiter, which is rewritten in place to '-'.
                        // Everything after that must be digits. With datedelim '/', '2001/02/03'
                        // becomes '2001-02-03'.
                        while (startPosition < tLen)
                        {
                            if (!char.IsDigit(buffer[startPosition]))
                            {
                                switch (curSep)
                                {
                                    case 'm':
                                        if (digitCount > 0 && digitCount <= 2 && buffer[startPosition] == ch)
                                        {
                                            buffer[startPosition] = '-';
                                            startPosition++;
                                            curSep = 'd';
                                            digitCount = 0;
                                            continue;
                                        }
                                        accepted = false;
                                        break;

                                    case 'd':   // do nothing here, we need more digits
                                        accepted = false;
                                        break;

                                    case 'y':
                                        if (digitCount == 4 && buffer[startPosition] == ch)
                                        {
                                            buffer[startPosition] = '-';
                                            startPosition++;
                                            curSep = 'm';
                                            digitCount = 0;
                                            continue;
                                        }
                                        accepted = false;
                                        break;
                                }
                            }
                            // A digitCount limit of 3 allows at most four digits per field, so
                            // '20010203' fails on its fifth year digit.
                            if (accepted == true && digitCount <= 3)
                            {
                                digitCount++;
                                startPosition++;
                            }
                            else
                            {
                                accepted = false;
                                break;
                            }
                        }

                        if (accepted == false && digitCount != 2)
                        {
                            accepted = false;
                        }


                        // The ISO result is buffer itself, with its delimiters already turned into
                        // '-'.
                        mappedToken = new string(buffer);
                        break;

                    case '1':   // USA config
                        curSep = 'm';
                        // The start and length of each field are recorded so the date can be
                        // rebuilt in year-month-day order afterwards.
                        monthStart = 0;

                        if (IXLETEC.datedelim != ' ')
                        {
                            ch = IXLETEC.datedelim;
                        }
                        else
                        {
                            // When datedelim is not configured, the USA layout defaults to '/'.
                            ch = '/';
                        }

                        // The month and the day each need one or two digits followed by the
                        // delimiter; after the second delimiter only digits are allowed.
                        while (startPosition < tLen)
                        {
                            if (!char.IsDigit(buffer[startPosition]))
                            {
                                switch (curSep)
                                {
                                    case 'm':
                                        if (digitCount > 0 && digitCount <= 2 && buffer[startPosition] == ch)
                                        {
                                            monthLength = digitCount;
                                            startPosition++;
                                            curSep = 'd';
                                            dayStart = startPosition;
                                            digitCount = 0;
                                            continue;
                                        }
                                        accepted = false;
                                        break;
                                    case 'd':
                                        if (digitCount > 0 && digitCount <= 2 && buffer[startPosition] == ch)
                                        {
                                            dayLength = digitCount;
                                            startPosition++;
                                            curSep = 'y';
                                            yearStart = startPosition;
                                            digitCount = 0;
                                            continue;
                                        }
                                        accepted = false;
                                        break;

                                    case 'y':
                                        accepted = false;
                                        break;

                                }
                            }
                            if (accepted == true && digitCount <= 3)
                            {
                                digitCount++;
                                startPosition++;
                            }
                            else
                            {
                                accepted = false;
                                break;
                            }
                        }

                        // Construct the new date string
                        if (digitCount == 4 && accepted == true)
                        {
                            mappedToken = string.Format("{0}-{1}-{2}", tString.Substring(yearStart, 4), tString.Substring(monthStart, monthLength),
                            tString.Substring(dayStart, dayLength));
                        }
                        else
                        {
                            accepted = false;
                        }
                        break;

                    case '2':   // European DD.MM.YYYY
                        //           
                        curSep = 'd';
                        dayStart = 0;
                        if (IXLETEC.datedelim != ' ')
                        {
                            ch = IXLETEC.datedelim;
                        }
                        else
                        {
                            // When datedelim is not configured, the European layout defaults to
                            // '.'.
                            ch = '.';
                        }

                        // This is the same scan as the USA layout but with day first: day and
                        // month each have one or two digits followed by the delimiter, then only
                        // digits.
                        while (startPosition < tLen)
                        {
                            if (!char.IsDigit(buffer[startPosition]))
                            {
                                switch (curSep)
                                {
                                    case 'd':
                                        if (digitCount > 0 && digitCount <= 2 && buffer[startPosition] == ch)
                                        {
                                            dayLength = digitCount;
                                            startPosition++;
                                            curSep = 'm';
                                            monthStart = startPosition;
                                            digitCount = 0;
                                            continue;
                                        }
                                        accepted = false;
                                        break;

                                    case 'm':
                                        if (digitCount > 0 && digitCount <= 2 && buffer[startPosition] == ch)
                                        {
                                            monthLength = digitCount;
                                            startPosition++;
                                            curSep = 'y';
                                            yearStart = startPosition;
                                            digitCount = 0;
                                            continue;
                                        }
                                        accepted = false;
                                        break;

                                    case 'y':
                                        accepted = false;
                                        break;
                                }
                            }
                            if (accepted == true && digitCount <= 3)
                            {
                                digitCount++;
                                startPosition++;
                            }
                            else
                            {
                                accepted = false;
                                break;
                            }
                        }

                        // '03.02.2001' becomes '2001-02-03'. A year of any length other than four
                        // digits rejects the token.
                        if (digitCount == 4 && accepted == true)
                        {
                            converted = true;
                            mappedToken = string.Format("{0}-{1}-{2}", tString.Substring(yearStart, 4), tString.Substring(monthStart, monthLength),
                            tString.Substring(dayStart, dayLength));
                            parType = DbType.Date;
                        }
                        else
                        {
                            accepted = false;
                        }
                        break;
                }
                // Shared success path for the date layouts: the value is bound as DbType.Date.
                if (accepted == true)
                {
                    converted = true;
                    parType = DbType.Date;
                    //
                    // pad date with time of day.. some Oracle installations need this
                    if (connection.dbmsType == DBMSType.DBMS_Oracle && mappedToken.TrimEnd().Length <= 10)
                    {
                        mappedToken = mappedToken.TrimEnd() + " 00:00:00";
                    }
                    return true;
                }
            }
            else
            {
                accepted = false;
            }
            ///////// DONE with date checks

            if (IXLETEC.timedelim != ' ')
            {
                timeSeparator = IXLETEC.timedelim;
            }
            else
            {
                switch (tDtv)
                {
                    case '1': // USA
                    case '3': // ISO
                    case '4': // Europe
                        timeSeparator = ':';
                        break;

                    default:
                        timeSeparator = '.';
                        break;
                }
            }

            // 24-hour time attempt, for every tDtv except '1', on tokens of at least four
            // characters.
            if (accepted == false && !tDtv.Equals('1') && tLen >= 4)
            {
                int firstSep = 0, secondSep = 0;

                accepted = true;
                startPosition = 0;
                digitCount = 0;
                curSep = 'h';

                // <time> := 'hh:mm(:ss)' or equivalent with separators of choice
                while (startPosition < tLen)
                {
                    if (!char.IsDigit(buffer[startPosition]))
                    {
                        switch (curSep)
                        {
                            case 'h':
                                if (digitCount > 0 && digitCount <= 2 && buffer[startPosition] == timeSeparator)
                                {
                                    firstSep = startPosition;
                                    startPosition++;
                                    curSep = 'M';
                                    digitCount = 0;
                                    continue;
                                }
                                accepted = false;
                                break;

                            case 'M':
                                if (digitCount == 2 && buffer[startPosition] == buffer[firstSep])
                                {
                                    secondSep = startPosition;
                                    startPosition++;
                                    curSep = 's';
                                    digitCount = 0;
                                    continue;
                                }
                                accepted = false;
                                break;

                            case 's': // done with time, must be end of string
                                // Any non-digit after the seconds rejects the token.
                                accepted = false;
                                break;
                        }
                    }
                    if (accepted == true && digitCount <= 1)
                    {
                        digitCount++;
                        startPosition++;
                    }
                    else
                    {
                        accepted = false;
                        break;
                    }
                }
                // All terminating states are accepting
                if (accepted == true && digitCount == 2 && curSep == 's')
                {
                    // just replace the seps with the :-)
                    buffer[firstSep] = ':';
                    if (secondSep > 0)
                    {
                        buffer[secondSep] = ':';
                    }
                }
                else
                {
                    accepted = false;
                }
                if (accepted == true)
                {
                    converted = true;
                    // Oracle receives the time with the fixed date 1970-01-01 in front of it;
                    // other databases get the bare time.
                    if (connection.dbmsType == DBMSType.DBMS_Oracle)
                    {
                        // hh:mm:ss should be converted to 1970-01-01 hh:mm:ss
                        mappedToken = "1970-01-01 " + new string(buffer);
                    }
                    else
                    {
                        mappedToken = new string(buffer);
                    }
                    parType = DbType.Time;
                    return true;
                }
            }
            // 12-hour attempt for time layout '1': the text must end in AM or PM, or the method
            // returns false at once.
            if (accepted == false && tDtv.Equals('1') && tLen >= 4)
            {
                accepted = true;
                startPosition = 0;
                digitCount = 0;
                curSep = 'h';

                int hour = 0, minute = 0;
                // token is uppercased and trimmed only to test and extract the suffix. Digits are
                // still read from buffer, which holds the original characters at the same
                // positions.
                token = token.TrimEnd().ToUpper();
                if (!(token.EndsWith("AM") || token.EndsWith("PM")))
                    return false;

                meridiem = token.Substring(token.Length - 2, 2);
                // Leaving the two-letter suffix out of the scan keeps it from being treated as a
                // bad character. Any space before the suffix stays in range and is handled by the
                // minute state.
                tLen = tLen - 2;
                // Check for leading zeroes in hour or minute and change accordingly
                while (startPosition < tLen)
                {
                    if (!char.IsDigit(buffer[startPosition]))
                    {
                        switch (curSep)
                        {
                            case 'h':
                                // The hour may be followed by timeSeparator or a space, so '10 PM'
                                // is accepted with no minutes at all.
                                if (digitCount > 0 && digitCount <= 2 && (buffer[startPosition] == timeSeparator || buffer[startPosition] == ' '))
                                {
                                    if (digitCount == 2)
                                    {
                                        hour = 10 * Convert.ToInt32(buffer[startPosition - 2].ToString()) + Convert.ToInt32(buffer[startPosition - 1].ToString());
                                    }
                                    else if (digitCount == 1)
                                    {
                                        hour = Convert.ToInt32(buffer[startPosition - 1].ToString());
                                    }
                                    // The hour must be 1 to 12, or 0 with AM. After conversion, 12
                                    // AM becomes 0, 1 to 11 PM become 13 to 23, and 12 PM stays
                                    // 12.
                                    if (hour > 12 || (hour == 0 && meridiem.Equals("PM")))
                                    {
                                        accepted = false;
                                        break;
                                    }
                                    // Convert Extend-style meridiem to SQL-style hour.  After this handling, 'hour' will be in SQL-style
                                    else if (meridiem.Equals("PM") && hour < 12)
                                    {
                                        hour = hour + 12;
                                    }
                                    else if (meridiem.Equals("AM") && hour == 12)
                                    {
                                        hour = 0;
                                    }
                                    if (hour > 24)
                                    {
                                        accepted = false;
                                        break;
                                    }
                                    startPosition++;
                                    curSep = 'M';
                                    digitCount = 0;
                                    continue;
                                }
                                accepted = false;
                                break;

                            case 'M':
                                // minute is read here when the minutes are followed by a space,
                                // and after the loop when they run up to the suffix.
                                if (digitCount <= 2 && buffer[startPosition] == ' ')
                                {
                                    if (digitCount == 2)
                                    {
                                        minute = 10 * Convert.ToInt32(buffer[startPosition - 2].ToString()) + Convert.ToInt32(buffer[startPosition - 1].ToString());
                                    }
                                    else if (digitCount == 1)
                                    {
                                        minute = Convert.ToInt32(buffer[startPosition - 1].ToString());
                                    }
                                    // An out-of-range minute does not leave the loop here. The
                                    // check on the next character sees accepted as false and stops
                                    // the scan.
                                    if (minute > 59)
                                    {
                                        accepted = false;
                                    }
                                    // done with time, must be end of string
                                    startPosition++;
                                    digitCount = 0;
                                    continue;
                                }
                                accepted = false;
                                break;
                        }
                    }
                    if (accepted == true && digitCount <= 1)
                    {
                        digitCount++;
                        startPosition++;
                    }
                    else
                    {
                        accepted = false;
                        break;
                    }
                }
                // Minutes that run straight into the suffix, as in '12:30PM', are read here
                // because no space ended them inside the loop.
                if (accepted == true && curSep == 'M' && digitCount > 0)
                {
                    if (digitCount == 2)
                    {
                        minute = 10 * Convert.ToInt32(buffer[startPosition - 2].ToString()) + Convert.ToInt32(buffer[startPosition - 1].ToString());
                    }
                    else
                    {
                        minute = Convert.ToInt32(buffer[startPosition - 1].ToString());
                    }
                    if (minute > 59)
                    {
                        accepted = false;
                    }
                }
                // All terminating states are accepting
                if (accepted == true)
                {
                    if (connection.dbmsType == DBMSType.DBMS_Oracle)
                    {
                        // hh:mm:ss am/pm should be converted to 1970-01-01 hh:mm:ss  -- Mapping is required since the above mappedToken will not show AM/PM
                        mappedToken = "1970-01-01 " + String.Format("{0}:{1}:00", hour, minute);
                    }
                    else
                    {
                        mappedToken = String.Format("{0}:{1}:00", hour, minute);
                    }
                    converted = true;
                    parType = DbType.Time;
                    return true;
                }
            }
            // Every successful branch has already returned true, so reaching this line means no
            // reading matched and converted is false.
            return converted;
        }

        /// <summary>
        /// Walks paramCount slots, plus one when a procedure-name slot exists. Each slot is paired
        /// with the next SQLDA entry through sqldIndex, and an IDbDataParameter is built or
        /// refreshed for it through fillParam. When paramModes is set, each slot's mode letter
        /// chooses the direction and whether a parameter or an SQLDA entry is used up. Without it,
        /// parameters already on cmd are refreshed in place and missing ones are created.
        /// </summary>
        public void BindParameters(SQLDA sqlda, bool namedParams, string paramPrefix)
        {
            int localParamCount;
            IDbDataParameter param;
            SQLParam sqlparam;
            int sqldIndex;
            int offset;
            string procName;

            localParamCount = paramCount;

            // The SQLDA entry at procNameParam holds the procedure name, which replaces
            // procNameMarker in the command text. That entry is an extra slot, so the loop count
            // grows by one.
            if (procNameParam >= 0)
            {
                procName = sqlda.SQLParams[procNameParam].sqldata.ToString().TrimEnd();
                SQLText = cmd.CommandText.Replace(procNameMarker, procName);
                cmd.CommandText = SQLText;
                localParamCount++;
                procedureName = procName;
            }

            // With no SQLDA and nothing to bind, SqlClient gets a single Int16 return-value
            // parameter, other providers get none, and the method returns. A null SQLDA with a
            // nonzero count continues, and those slots are filled with a null sqlparam.
            if (sqlda == null)
            {
                if (localParamCount == 0 && cmd.Parameters.Count == 0)
                {
                    if (connection.providerNamespace == "System.Data.SqlClient")
                    {
                        param = cmd.CreateParameter();
                        param.Direction = ParameterDirection.ReturnValue;
                        param.DbType = DbType.Int16;
                        cmd.Parameters.Add(param);
                    }
                    return;
                }
            }

            // These statement types rebuild their parameters from scratch on every bind. Other
            // types keep the existing collection, whose entries are refreshed in place.
            switch (statType)
            {
                case StatementType.staticCursor:
                case StatementType.dynamicStatement:
                case StatementType.dynamicSQL:
                    cmd.Parameters.Clear();
                    break;
            }

            // sqldIndex points to the next SQLDA entry. offset counts the 'N' slots skipped so far
            // and is subtracted from i to give fillParam the parameter position. With modes 'INI',
            // the third slot gets position 1 and SQLDA entry 2.
            sqldIndex = 0;
            offset = 0;
            for (int i = 0; i < localParamCount; i++)
            {
                param = null;
                sqlparam = null;
                bool isDateTime = true; // Used for .NET DateTime or Date Type

                // With no paramDateTimeFlag array, every slot may bind as a .NET date/time;
                // otherwise only slots marked 'Y' may.
                if (paramDateTimeFlag != null)
                {
                    if (paramDateTimeFlag[i] != 'Y')
                    {
                        isDateTime = false;
                    }
                }
                if (paramModes != null && sqldIndex < paramModes.Length)
                {
                    // Mode letters: 'D' or 'I' for input, 'O' for output, 'B' for input/output,
                    // 'R' for return value, 'U' for cursor placeholder, 'N' for omitted value.
                    char mode = paramModes[i];
                    switch (mode)
                    {
                        case 'D':
                        case 'I':
                            param = cmd.CreateParameter();
                            param.Direction = ParameterDirection.Input;
                            fillParam(param, sqlda.SQLParams[sqldIndex], namedParams, paramPrefix, (i - offset), true, isDateTime);
                            sqldIndex++;
                            break;
                        case 'O':
                            param = cmd.CreateParameter();
                            param.Direction = ParameterDirection.Output;
                            fillParam(param, sqlda.SQLParams[sqldIndex], namedParams, paramPrefix, (i - offset), true, isDateTime);
                            sqldIndex++;
                            break;
                        case 'B':
                            param = cmd.CreateParameter();
                            param.Direction = ParameterDirection.InputOutput;
                            fillParam(param, sqlda.SQLParams[sqldIndex], namedParams, paramPrefix, (i - offset), true, isDateTime);
                            sqldIndex++;
                            break;
                        case 'R':
                            // Oracle procedure calls bind the return slot as an Output parameter
                            // instead of a ReturnValue.
                            if ((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor) && connection.dbmsType == DBMSType.DBMS_Oracle)
                            {
                                param = cmd.CreateParameter();
                                param.Direction = ParameterDirection.Output;
                                fillParam(param, sqlda.SQLParams[sqldIndex], namedParams, paramPrefix, (i - offset), true, isDateTime);
                                sqldIndex++;
                            }
                            else
                            {
                                param = cmd.CreateParameter();
                                param.Direction = ParameterDirection.ReturnValue;
                                fillParam(param, sqlda.SQLParams[sqldIndex], namedParams, paramPrefix, (i - offset), true, isDateTime);
                                sqldIndex++;
                                if (statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
                                {
                                    // For SqlClient procedure calls, the return value comes back
                                    // through a declared variable. The command is wrapped as
                                    // 'begin declare <name> <type>' + original text + 'select
                                    // <name> end'.
                                    if (connection.providerNamespace == "System.Data.SqlClient")
                                    {
                                        StringBuilder preCall = new StringBuilder("begin \ndeclare ");
                                        preCall.Append(param.ParameterName);
                                        preCall.Append("\n");
                                        StringBuilder postCall = new StringBuilder("\n select ");
                                        postCall.Append(param.ParameterName);
                                        postCall.Append("\n end");
                                        // The SQL type comes from the parameter's DbType: size for
                                        // String, precision and scale for Decimal, and one fixed
                                        // type per numeric and date kind. The remaining listed
                                        // kinds add no type text.
                                        switch (param.DbType)
                                        {
                                            case DbType.String:
                                                preCall.Append(" varchar(");
                                                preCall.Append(param.Size.ToString());
                                                preCall.Append("); ");
                                                break;
                                            case DbType.Decimal:
                                                preCall.Append(" decimal(");
                                                preCall.Append(param.Precision.ToString());
                                                preCall.Append(", ");
                                                preCall.Append(param.Scale.ToString());
                                                preCall.Append(");");
                                                break;
                                            case DbType.Byte:
                                                preCall.Append(" tinyint;");
                                                break;
                                            case DbType.Int16:
                                                preCall.Append(" smallint;");
                                                break;
                                            case DbType.Int32:
                                                preCall.Append(" int;");
                                                break;
                                            case DbType.Int64:
                                                preCall.Append(" bigint;");
                                                break;
                                            case DbType.Single:
                                                preCall.Append(" real;");
                                                break;
                                            case DbType.Double:
                                                preCall.Append(" float;");
                                                break;
                                            case DbType.Date:
                                            case DbType.DateTime:
                                            case DbType.Time:
                                            case DbType.DateTime2:
                                                preCall.Append(" datetime;");
                                                break;
                                            case DbType.Boolean:
                                                // should not occur with ACUCOBOL
                                                break;
                                            case DbType.Currency:
                                                // should not occur with ACUCOBOL
                                                break;
                                            case DbType.Guid:
                                                // should not occur with ACUCOBOL
                                                break;
                                            case DbType.Object:
                                                // should not occur with ACUCOBOL
                                                break;
                                            case DbType.SByte:
                                                // should not occur with ACUCOBOL
                                                break;
                                        }

                                        // The parameter is kept in resultParam rather than added
                                        // to cmd.Parameters, which is why the loop continues.
                                        // useSQLServerScalar records that the value is returned by
                                        // the final select.
                                        SQLText = preCall.ToString() + cmd.CommandText + postCall.ToString();
                                        cmd.CommandText = SQLText;
                                        useSQLServerScalar = true;
                                        resultParam = param;
                                        continue;
                                    }
                                }
                            }
                            break;
                        case 'U':
                            // This mode is a placeholder - the argument does not actually get used
                            if (statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor || statType == StatementType.dynamicCursor)
                            {
                                // The 'U' slot never advances sqldIndex. For Oracle procedures and
                                // cursors it becomes an Output parameter holding DBNull whose
                                // cursor type is set through reflection on the provider's
                                // parameter class; 'Cursor' is set under System.Data.OracleClient,
                                // and 'RefCursor' is set whenever oraclePrefix is not empty.
                                if (connection.dbmsType == DBMSType.DBMS_Oracle)
                                {
                                    param = cmd.CreateParameter();
                                    param.Value = DBNull.Value;
                                    param.Direction = ParameterDirection.Output;

                                    Type t = param.GetType();

                                    if (connection.providerNamespace == "System.Data.OracleClient")
                                    {
                                        PropertyInfo pi;
                                        object value;
                                        pi = t.GetProperty("OracleType");
                                        value = Enum.Parse(pi.PropertyType, "Cursor");
                                        pi.SetValue(param, value, null);
                                    }
                                    if (connection.oraclePrefix.Length > 0)
                                    {
                                        PropertyInfo pi;
                                        object value;
                                        pi = t.GetProperty("OracleDbType");
                                        value = Enum.Parse(pi.PropertyType, "RefCursor");
                                        pi.SetValue(param, value, null);
                                    }
                                    // This break lets the cursor parameter be stored below; every
                                    // other 'U' case takes the continue and binds nothing.
                                    break;
                                }
                            }
                            continue;   // do not add a param for this
                        case 'N':       // NULL param means -1 is sent in place of value.  no data should be given for this param
                            offset++;       // indicate omitted column (increase offset)
                            sqldIndex++;    // indicate SQLDA index was consumed
                            continue;       // do not add a param for this
                        default:
                            break;
                    }
                }
                else
                {
                    // Without modes, slots beyond the current collection get new parameters. The
                    // others reuse the parameter already at the same index.
                    if (i >= cmd.Parameters.Count)
                    {
                        if (sqlda != null)                                      // sqlda could be null if proc has no params in COBOL code, but has result set
                        {                                                       // Note: this is needed for Sybase procs that take 0 params but declare result sets
                            if (sqldIndex < sqlda.sqld)
                                sqlparam = sqlda.SQLParams[sqldIndex];
                        }
                        param = cmd.CreateParameter();

                        // PL/SQL blocks bind every new parameter as input/output.
                        if (isplsql == true)
                        {
                            param.Direction = ParameterDirection.InputOutput;
                        }
                        else
                        {
                            // In an Oracle RETURNING statement, slots from firstReturningParam
                            // onward receive values from the database. They start as null with
                            // their original type restored unless that type is Currency, and they
                            // never bind as .NET date/time.
                            if (isOracleReturning == true && i >= firstReturningParam)
                            {
                                // the statement uses Oracle RETURNING: this is an output bind parameter
                                isDateTime = false;
                                param.Direction = ParameterDirection.Output;
                                sqlparam.sqlnull = true;
                                // restore the type the SQLDA entry had before it was flagged
                                if (sqlparam.originalSqltype != DbType.Currency)
                                    sqlparam.sqltype = sqlparam.originalSqltype;

                            }
                            else
                                param.Direction = ParameterDirection.Input;
                        }

                        fillParam(param, sqlparam, namedParams, paramPrefix, i, true, isDateTime);
                        sqldIndex++;
                    }
                    else
                    {
                        // The existing parameter object is refilled with isNew false and left
                        // where it is, so the store step below is skipped.
                        param = (IDbDataParameter)cmd.Parameters[i];
                        if (sqlda != null && sqldIndex < sqlda.sqld)
                            sqlparam = sqlda.SQLParams[sqldIndex];
                        fillParam(param, sqlparam, namedParams, paramPrefix, i, false, isDateTime);
                        sqldIndex++;
                        continue;
                    }
                }

                // The new parameter replaces the entry at index i when one exists; otherwise it is
                // appended.
                if (i < cmd.Parameters.Count)
                {
                    cmd.Parameters[i] = param;
                }
                else
                {
                    cmd.Parameters.Add(param);
                }
            }
        }

        /// <summary>
        /// Resets the usage and row-count statistics and sets needsPrepare. The real cmd.Prepare is
        /// deferred to checkAndPrepare. Exceptions go to errorHandler together with this statement.
        /// </summary>
        public void Prepare()
        {
            try
            {
                useCount = 0;
                totalRowCount = 0;
                zeroRowCount = 0;
                minCount = 0;
                minRowCount = 0;
                maxCount = 0;
                maxRowCount = 0;
                needsPrepare = true;
            }
            catch (Exception e)
            {
                errorHandler.ProcessException(e, this);
            }
        }

        // Note that DDL cannot go in a prepared statement in Oracle
        internal bool isDDL(string s)
        {
            // Only a leading keyword prefix is tested after trimming and uppercasing, so ' create
            // table t' counts as DDL, but text that starts with a comment or a parenthesis does
            // not.
            s = s.ToUpper().Trim();

            if (s.StartsWith("CREATE"))
                return true;
            if (s.StartsWith("DROP"))
                return true;
            if (s.StartsWith("ALTER"))       // also TRUNCATE..
                return true;
            if (s.StartsWith("GRANT"))       // (grant select on <table> to <user> ;)
                return true;
            if (s.StartsWith("REVOKE"))      // (revoke select on <table> from <user> ;)
                return true;
            if (s.StartsWith("TRUNCATE"))    // truncate table <table>; - DDL
                return true;

            return false;
        }

        /// <summary>
        /// Runs at most once per Prepare call. isPrepared is set and needsPrepare cleared even when
        /// a database rule skips cmd.Prepare: Postgres inside an active transaction, Oracle DDL,
        /// and DB2 all skip it.
        /// </summary>
        internal void checkAndPrepare()
        {
            if (needsPrepare)
            {
                if (connection.dbmsType != DBMSType.DBMS_Postgres || !(connection.transactionActive))
                {
                    if (connection.dbmsType != DBMSType.DBMS_Oracle ||                  // Oracle prepare fails with 'NOT SUPPORTED' error on DDL (CREATE TABLE ...)
                       (connection.dbmsType == DBMSType.DBMS_Oracle && !isDDL(cmd.CommandText)))
                    {
                        if (connection.dbmsType != DBMSType.DBMS_DB2)                     // DB2 has problem with parameter mismatch in KANJI80 Func
                            cmd.Prepare();
                    }
                }
                isPrepared = true;
                needsPrepare = false;
            }
        }

        /// <summary>
        /// Copies every remaining result set from DataReader into tables of StatementDataSet, then
        /// disposes the reader and clears connection.connectionOwner so another statement can use
        /// the connection. When this statement is itself the new owner, nothing changes.
        /// </summary>
        internal void ReleaseConnection(Statement newOwner)
        {
            if (this == newOwner)
                return;

            if (StatementDataSet == null)
            {
                StatementDataSet = new DataSet();					    // Create a new DataSet (and DataTables) if statement did not use one
                // Turning off constraint enforcement keeps loaded rows from being rejected by
                // constraint checks.
                StatementDataSet.EnforceConstraints = false;
            }
            else
            {
                // A reused statement drops the tables from its previous run before loading new
                // ones.
                StatementDataSet.Tables.Clear();					    // For reused Statement objects (prepared), clear the old tables
            }
            
            // Each result set that has columns gets a new table, and DataTable.Load consumes it
            // and advances the reader. Result sets without columns are skipped with NextResult,
            // and the reader is closed when none remain. resultSetMetadata ends up holding the
            // schema of the last loaded set.
            while(!DataReader.IsClosed) 
            {
				// Load the result set
				if (DataReader.FieldCount > 0) 
                {
                    resultSetMetadata = DataReader.GetSchemaTable();
                    StatementDataSet.Tables.Add();
                    StatementDataSet.Tables[StatementDataSet.Tables.Count-1].Load(DataReader);
                } 
                else 
                {
                    if (!DataReader.NextResult())
                    {
                        DataReader.Close();
                        break;
                    }
                }
            }
            DataReader.Dispose();
            DataReader = null;
            // The row position is reset to -1 and the reader reference is dropped, so the rows are
            // read only from the buffered tables.
            CurrentRow = -1;
            connection.connectionOwner = null;  
        }

        /// <summary>
        /// Fills resultSetMetadata. An open reader supplies it directly; otherwise the text is
        /// processed and run for schema only. The SQLText parameter hides the field of the same
        /// name, so only cmd.CommandText is changed, and it is set back to the passed-in text at
        /// the end, even after an error.
        /// </summary>
        public void Describe(string SQLText)
        {
            if (DataReader != null) 
            {			                                            // See if we can get metadata from an existing reader
                resultSetMetadata = DataReader.GetSchemaTable();
                return;
            }

            // Some descriptions are requested dynamically at runtime 
            // Work off a copy, to avoid changing the generated static string
            // descriptions are generally for single statements, so retain
            // stored procedure marker info as best we can.
            string SQLSave = SQLText;
            // For SQL Server and Postgres the text first goes through processForUpdate, as it
            // would before a real execution.
            if (connection.dbmsType == DBMSType.DBMS_MSSqlServer || connection.dbmsType == DBMSType.DBMS_Postgres)
                SQLText = processForUpdate(SQLText, true);

            try
            {
                SQLText = replaceParamMarkers(SQLText, false, "", null, true, StatementType.dynamicSQL);
                cmd.CommandText = SQLText;
                IDataReader tmpDataReader;
                // Postgres runs the describe with KeyInfo; the other databases use SchemaOnly.
                if (connection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    tmpDataReader = cmd.ExecuteReader(CommandBehavior.KeyInfo);
                }
                else
                {
                    tmpDataReader = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                }
                resultSetMetadata = tmpDataReader.GetSchemaTable();
                tmpDataReader.Close();
                tmpDataReader.Dispose();
            }
            catch (Exception e)
            {
                errorHandler.ProcessException(e, this);
            }

            SQLText = SQLSave;
            cmd.CommandText = SQLText;
        }

        private String GenerateParameterString()
        {
            StringBuilder temp = new StringBuilder();

            foreach (IDbDataParameter param in cmd.Parameters)
            {
                if (param.Direction == ParameterDirection.ReturnValue)
                    continue;

                if (temp.Length > 0)
                {
                    temp.Append(", ");
                }

                temp.Append(param.ParameterName);
                temp.Append(' ');

                switch (param.DbType)
                {
                    case DbType.AnsiString:
                        temp.Append("varchar(");
                        // On SQL Server, a Size of -1 stands for an unbounded length and is
                        // written as max.
                        if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && param.Size == -1)
                        {
                            temp.Append("max");
                        }
                        else
                        {
                            temp.Append(param.Size.ToString());
                        }
                        temp.Append(')');
                        break;
                    case DbType.AnsiStringFixedLength:
                        // A fixed-length ANSI string of size -1 on SQL Server is written as
                        // varchar(max), because char has no max form.
                        if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && param.Size == -1)
                        {
                            temp.Append("varchar(max)");
                        }
                        else
                        {
                            temp.Append("char(");
                            temp.Append(param.Size.ToString());
                            temp.Append(')');
                        }
                        break;
                    case DbType.Binary:
                        temp.Append("varbinary(");
                        temp.Append(param.Size.ToString());
                        temp.Append(')');
                        break;
                    case DbType.Boolean:
                        temp.Append("bit");
                        break;
                    case DbType.Byte:
                        temp.Append("tinyint");
                        break;
                    case DbType.Date:
                        temp.Append("date");
                        break;
                    case DbType.DateTime:
                        temp.Append("datetime");
                        break;
                    case DbType.DateTime2:
                        temp.Append("datetime2");
                        break;
                    case DbType.DateTimeOffset:
                        temp.Append("datetimeoffset");
                        break;
                    case DbType.Decimal:
                        temp.Append("decimal(");
                        temp.Append(param.Precision.ToString());
                        temp.Append(',');
                        // Precision 9 and Scale 2 give 'decimal(9,2)'.
                        temp.Append(param.Scale);
                        temp.Append(')');
                        break;
                    case DbType.Double:
                        temp.Append("float");
                        break;
                    case DbType.Int16:
                        temp.Append("smallint");
                        break;
                    case DbType.Int32:
                        temp.Append("int");
                        break;
                    case DbType.Int64:
                        temp.Append("bigint");
                        break;
                    case DbType.SByte:
                        // SByte maps to tinyint, the same as Byte.
                        temp.Append("tinyint");
                        break;
                    case DbType.Single:
                        temp.Append("real");
                        break;
                    case DbType.String:
                        temp.Append("nvarchar(");
                        if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && param.Size == -1)
                        {
                            temp.Append("max");
                        }
                        else
                        {
                            temp.Append(param.Size.ToString());
                        }
                        temp.Append(')');
                        break;
                    case DbType.StringFixedLength:
                        if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && param.Size == -1)
                        {
                            temp.Append("nvarchar(max)");
                        }
                        else
                        {
                            temp.Append("nchar(");
                            temp.Append(param.Size.ToString());
                            temp.Append(')');
                        }
                        break;
                    case DbType.Time:
                        temp.Append("time");
                        break;
                    case DbType.Xml:
                        temp.Append("xml");
                        break;
                    default:
                        // DbTypes not listed are written as the literal type name 'UnknownType'.
                        temp.Append("UnknownType");
                        break;
                }
                // Output and InputOutput parameters both get ' output'. Input parameters get
                // nothing, and return values were already skipped.
                switch (param.Direction)
                {
                    case ParameterDirection.Input:
                        break;
                    case ParameterDirection.Output:
                    case ParameterDirection.InputOutput:
                        temp.Append(" output");
                        break;
                    default:
                        break;
                }
            }
            return temp.ToString();
        }
    }
}
