using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Transactions;
using QuabeVex.COBOL.Program;

namespace WeldeTix
{
    /// <summary>
    /// This class consolidates all the common data and methods used to bind
    /// host variables into the SQLDA.
    /// </summary>
    public partial class WeldeTix
    {
        //
        // This is a tuned method to move the char data to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, byte sqldata, Int16 sqlind, int arraysize)
        {
            // The byte is reinterpreted as sbyte, so values above 127 become negative in an
            // unchecked context (200 becomes -56).
            sqlasetvtiny(sqlda_id, sqlvar_index, sqltype, sqllen, (sbyte)sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the char data to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, sbyte sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvtiny(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned insert to move the char data to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, char sqldata, Int16 sqlind, int arraysize)
        {
            // A single char is bound as a string of length 1, whatever sqllen was passed.
            sqlasetvstring(sqlda_id, sqlvar_index, sqltype, 1, Convert.ToString(sqldata), sqlind);
            return;
        }

        //
        // This is a tuned method to move the small int data to the sqlda with the 
        // sqlind set to 0, as this is an id coordinate and will be changed in every
        // iteration this method is needed.
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, Int16 sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvsmall(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the small int data to the sqlda with the 
        // sqlind set to 0, as this is an id coordinate and will be changed in every
        // iteration this method is needed.
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, UInt16 sqldata, Int16 sqlind, int arraysize)
        {
            // The unsigned value is reinterpreted as Int16 in an unchecked context, so 65535 binds
            // as -1 and anything above 32767 binds as negative.
            sqlasetvsmall(sqlda_id, sqlvar_index, sqltype, sqllen, (Int16)sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the int data to the sqlda with the 
        // sqlind set to 0, 
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, Int32 sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvint(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the int data to the sqlda with the 
        // sqlind set to 0, 
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, UInt32 sqldata, Int16 sqlind, int arraysize)
        {
            // The unsigned value is reinterpreted as Int32 in an unchecked context, so values
            // above Int32.MaxValue bind as negative (4294967295 becomes -1).
            sqlasetvint(sqlda_id, sqlvar_index, sqltype, sqllen, (Int32)sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the int data to the sqlda with the 
        // sqlind set to 0, 
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, Int64 sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the int data to the sqlda with the 
        // sqlind set to 0, 
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, UInt64 sqldata, Int16 sqlind, int arraysize)
        {
            // The unsigned value is reinterpreted as Int64 in an unchecked context, so values
            // above Int64.MaxValue bind as negative.
            sqlasetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, (Int64)sqldata, sqlind);
            return;
        }
        //
        // This is a tuned method to move the int data to the sqlda with the 
        // sqlind set to 0, 
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, Single sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvsingle(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the int data to the sqlda with the 
        // sqlind set to 0, 
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, double sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvdouble(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move decimal/numeric data between the sqlda with the 
        // sqlind set to 0, 
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, decimal sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move decimal/numeric data between the sqlda with the 
        // sqlind set to 0, 
        //
        public void adoasetvdecimal(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, decimal sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move decimal/numeric data between the sqlda with the 
        // sqlind set to 0, 
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, bool sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvbool(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the char data to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, String sqldata, Int16 sqlind, int arraysize)
        {
            //If the EBCDIC dbms requires wide data be converted to alphanumeric
            if(isEBCDIC == true && ConvertDBCS == "Y")
            {
                // Byte count of the value in the default ANSI code page, not its character count.
                // It sizes both work buffers, so the strip step always has room for the whole
                // input.
                int outlen = System.Text.Encoding.Default.GetByteCount(sqldata);
                Reference inputByRef = new Reference(outlen);
                // The string is copied into a COBOL alphanumeric buffer first because the strip
                // call works on bytes, not on a .NET string.
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(inputByRef.Bytes, inputByRef.Index, outlen, sqldata, currentInstance);
                Reference outputByRef = new Reference(outlen);
                Reference retlenRef = new Reference(4);
                // Removes the shift-out/shift-in bytes around double-byte runs. The output buffer
                // is the same size as the input because the result can only be the same length or
                // shorter.
                QuabeVex.COBOL.Runtime.SOSIAPI.CBL_DBCS_ASC_STRIPSOSI(inputByRef, (uint)outlen, outputByRef, (uint)outlen, retlenRef);
                // retlenRef now holds the stripped byte count. Only that many bytes are turned
                // back into a string, so any unused tail of the output buffer is dropped.
                outlen = (Int32)retlenRef.Get4Comp5();
                sqldata = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(outputByRef.Bytes, outputByRef.Index, outlen);
            }

            // Quick MS SQL fix for when the datatype does not exactly match so a new prepared statement is not created.
            if (this.currentConnection != null && this.currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
            {
                // On SQL Server a string whose declared length equals the COBOL pointer width (8
                // bytes with 64-bit pointers, 4 without) sets gForceUnprepare, so the next
                // execution prepares the statement again instead of reusing one prepared with a
                // different parameter type.
                if (this.use64BitCOBOLPointers == true && sqllen == 8 || this.use64BitCOBOLPointers == false && sqllen == 4)
                {
                    gForceUnprepare = true;
                }
            }
            // The length bound is the length of the string after any DBCS stripping, not the
            // incoming sqllen. The check above still uses the original sqllen.
            sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqldata.Length, sqldata, sqlind);

            return;
        }

        //
        // This is a tuned method to move the char data to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, object sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the Date/Time/Timestamp data to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, DateTime sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvtimestamp(sqlda_id, sqlvar_index, sqltype, sqllen, (DateTime)sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the Date/Time/DateTimeOffset data to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, System.DateTimeOffset sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvdatetimeoffset(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the Duration/Time/TimeSpan data to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, System.TimeSpan sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvtimespan(sqlda_id, sqlvar_index, sqltype, sqllen, (System.TimeSpan)sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the ado.net data type to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, System.Data.DataTable sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, (System.Data.DataTable)sqldata, sqlind);
            return;
        }
        //
        // This is a tuned method to move the ado.net data type to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, System.Data.DataSet sqldata, Int16 sqlind, int arraysize)
        {
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, (System.Data.DataSet)sqldata, sqlind);
            return;
        }
        //
        // This is a tuned method to move the ado.net data type to the sqlda with the 
        // sqlind set to 0, anything which deviates from that will drop onto the
        // sqlvarSetExtra method which handles it
        //
        public void adoasetv(Int16 sqlda_id, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, byte[] sqldata, Int16 sqlind, int arraysize)
        {
            // The bound length comes from the array, not from sqllen. sqldata must not be null, or
            // reading Length throws before anything is bound.
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqldata.Length, sqldata, sqlind);
            return;
        }

        //
        // This is a tuned method to move the String in an Object data to the sqlda
        // 
        public void adoasetvobjstr(
            Int16 sqlda_id,
            Int16 sqlvar_index,
            Int16 sqltype,
            Int32 sqllen,
            String sqldata,
            Int16 sqlind,
            int arraysize
            )
        {
            // The bound length comes from the string, not from sqllen. sqldata must not be null,
            // or reading Length throws.
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqldata.Length, sqldata, sqlind);

            return;
        }

        public void adoasetvobjbyte(
            Int16 sqlda_id,
            Int16 sqlvar_index,
            Int16 sqltype,
            Int32 sqllen,
            byte[] sqldata,
            Int16 sqlind,
            int arraysize
            )
        {
            // Unlike the byte[] overload of adoasetv, this one passes the caller's sqllen through
            // unchanged.
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);

            return;
        }

        /// <summary>
        /// Maps each calling object to a small integer id that stays stable for as long as the
        /// object is a key in ObjToInt. A null object always maps to 0. Ids come from the same
        /// lastObjectID counter as the Int32 overloads, so the two schemes never hand out the same
        /// number.
        /// </summary>
        private int convertObjectIdToInt(QuabeVex.COBOL.Program.IObjectControl thisParam)
        {
            if (thisParam == null)
            {
                return 0;
            }
            if (ObjToInt.ContainsKey(thisParam) == true)
            {
                return ObjToInt[thisParam];
            }
            else
            {
                // The counter is incremented before it is stored, so the first object ever seen
                // gets lastObjectID + 1 and no object ever gets 0.
                ObjToInt.Add(thisParam, ++lastObjectID);
                return lastObjectID;
            }
        }

        //
        // The core engine set the object id by IObjectControl
        //
        public void adoaseti(QuabeVex.COBOL.Program.IObjectControl thisParam)
        {
            currentObject = convertObjectIdToInt(thisParam);
        }

        //
        // The oocts set the object id by QuabeVex.COBOL.Program.IObjectControl, this function only gets called 
        // for our BASIS which is C# DLLMS
        //
        public void sqlaseti(QuabeVex.COBOL.Program.IObjectControl thisParam)
        {
            currentObject = convertObjectIdToInt(thisParam);
        }

        //
        // The core engine set the object id by Int32
        //
        public void adoaseti(ref Int32 thisParam)
        {
            sqlaseti(ref thisParam);
        }

        //
        // The core engine set the object id by Int32
        //
        public void sqlaseti(ref Int32 thisParam)
        {
            // A zero id means the caller has no id yet. A fresh one is taken from the counter and
            // written back through ref, so the caller keeps reusing it on later calls.
            if (thisParam == 0)
            {
                thisParam = ++lastObjectID;
            }
            currentObject = thisParam;
        }

        //
        // The core engine allocates the SQLDA
        //
        public void adoaaloc(Int16 sqldaId, Int16 sqld, Int16 stmt_id, ref UInt16 spare)
        {
            // The spare argument is ignored, and the session id comes from this instance's
            // session_id field.
            sqlaaloc(sqldaId, sqld, stmt_id, session_id);
        }

        /// <summary>
        /// Converts the internal SQLCode into the value the caller sees. While stopped, aborting,
        /// or before the second call iteration, the raw code is returned unchanged. After that, any
        /// negative code collapses to 0 and only 100 (no data) survives. For example, -803 on the
        /// third iteration returns 0.
        /// </summary>
        public int GetSqlCode()
        {
            //
            // Keep track of errors internally
            //
            if (SQLCode < 0) errorCount++;
            if (stopped || abortStatement || xCallIterationCount < 2)
            {
                return SQLCode;
            }

            if (SQLCode < 0 || SQLCode == 100)
            {
                // On error or end of data the statement used for data retrieval is released, so
                // the next fetch cannot read from a finished result.
                statementForData = null;
            }

            if (SQLCode == 100)
            {
                return 100;
            }

            return 0;
        }

        //
        // This method is to allocate the SQLDA, in this method the structure
        // is built, this is a prerequisite before processing the SQLDA
        //
        public void sqlaaloc(Int16 sqldaId, Int16 sqld, Int16 stmt_id, Int64 session_id)
        {
            // When the statement is being aborted, allocation is skipped entirely and any existing
            // SQLDA stays as it was.
            if (this.abortStatement == true)
            {
                return;
            }
            // sqln is the capacity, meaning the number of SQLParam objects in the list. sqld is
            // how many of them the current statement uses. On first allocation the two are equal.
            if (SQLDAs[sqldaId] == null)
            {
                SQLDAs[sqldaId] = new SQLDA();
                SQLDAs[sqldaId].sqln = sqld;
                SQLDAs[sqldaId].SQLParams = new List<SQLParam>();

                for (int i = 0; i < sqld; i++)
                {
                    SQLDAs[sqldaId].SQLParams.Add(new SQLParam());
                };
            }
            else
            {
                // Reuse existing SQLDA if it fits, some overhead avoiding having to allocate memory
                List<SQLParam> p = SQLDAs[sqldaId].SQLParams;
                // Default the most commonly changing fields
                for (int i = 0; i < Math.Min(sqld, SQLDAs[sqldaId].sqln); i++)
                {
                    SQLParam thisSqlParam = p[i];
                    thisSqlParam.sqlcolname = null;
                    thisSqlParam.originalSqltype = DbType.Currency; // Never used - was previously set in sqlasetvs when non-zero - so default it, in case
                }
                // Just add more sqlda params and set the length if required
                while (SQLDAs[sqldaId].sqln < sqld)
                {
                    SQLDAs[sqldaId].SQLParams.Add(new SQLParam());
                    SQLDAs[sqldaId].sqln++;
                }
            }
            SQLDAs[sqldaId].sqld = sqld;
            // Every allocation marks the SQLDA as fed by a statement, overwriting whatever source
            // it had before.
            SQLDAs[sqldaId].dataSource = SQLDA.DATASOURCE.SRC_STATEMENT;
            // Array binding is switched off on every allocation. Callers that bind arrays must set
            // it again afterwards.
            SQLDAs[sqldaId].arraySize = 0; // By default
        }

        //
        // If the date/timess string is an ODBC ESCAPATED date, i.e. {d'....'} or {ts'.....'} or {t'....'}
        // strip the escapation so it is just a normal timestamp in an ODBC compliant date/time format.
        //
        internal void checkDetectDate(ref object o, ref DbType t, Int16 sqlind)
        {
            // The value is changed only when detection is enabled, the indicator is not -1 (null),
            // and the value is a string. Anything else is left exactly as passed.
            bool matched = false;
            string mappedDateTimeLiteral = "";
            if ((detectDate == DetectDateMode.None) || (sqlind == (Int16)(-1))
                || (o is String == false))
                return;
            //
            // Is the String a candidate ?
            //
            string s = (string)o;
            // A candidate must end exactly in the two characters quote and closing brace. A
            // fixed-length value padded with trailing blanks therefore never matches.
            if (!s.EndsWith("'}"))
                return;

            //
            // Parsing/Conversion Errors => treat as garbage string and pass through
            //
            try
            {
                // Index and substring errors from malformed literals are caught below. For
                // example, "{d'}" makes Substring get a length of -1, which throws and leaves the
                // value as the original string.
                int position;
                if (s.StartsWith("{d"))
                {
                    // The data starts after the prefix and any blanks and must begin with a quote.
                    // For "{d '2020-12-07'}" the data starts at position 4 and takes Length - 2 -
                    // 4 characters, which drops the closing quote and brace.
                    position = 2;
                    while (s[position] == ' ') position++;
                    if (s[position++] != '\'') return;
                    // The parameter type is switched to Date before parsing. If neither parse
                    // succeeds, the type stays Date while the value remains the unparsed string.
                    t = System.Data.DbType.Date;
                    s = s.Substring(position, (s.Length - 2) - position);
                    DateTime i;
                    matched = DateTime.TryParse(s, out i);
                    if (matched)
                    {
                        o = i;
                    }
                    else if (mapDateTimeLiteral(s, ' ', ' ', out mappedDateTimeLiteral))
                    {
                        o = DateTime.Parse(mappedDateTimeLiteral);
                    }
                    return;
                }
                // This must be tested before the "{t" branch, because every "{ts" literal also
                // starts with "{t".
                if (s.StartsWith("{ts"))
                {
                    position = 3;
                    while (s[position] == ' ') position++;
                    if (s[position++] != '\'') return;
                    t = System.Data.DbType.DateTime;
                    s = s.Substring(position, (s.Length - 2) - position);
                    DateTime i;
                    matched = DateTime.TryParse(s, out i);
                    if (matched)
                    {
                        o = i;
                    }
                    else if (mapDateTimeLiteral(s, ' ', ' ', out mappedDateTimeLiteral))
                    {
                        o = DateTime.Parse(mappedDateTimeLiteral);
                    }
                    return;
                }
                if (s.StartsWith("{t"))
                {
                    position = 2;
                    while (s[position] == ' ') position++;
                    if (s[position++] != '\'') return;
                    t = System.Data.DbType.Time;
                    s = s.Substring(position, (s.Length - 2) - position);
                    // On SQL Server the TimeSpan parse is skipped, so a time literal only converts
                    // through mapDateTimeLiteral and then becomes a DateTime rather than a
                    // TimeSpan.
                    if (currentConnection.dbmsType != DBMSType.DBMS_MSSqlServer)
                    {
                        TimeSpan i;
                        matched = TimeSpan.TryParse(s, out i);
                        if (matched)
                        {
                            o = i;
                        }
                    }
                    // This path is also reached on SQL Server, and whenever TimeSpan.TryParse
                    // fails elsewhere.
                    if ((!matched) && (mapDateTimeLiteral(s, ' ', ' ', out mappedDateTimeLiteral)))
                    {
                        o = DateTime.Parse(mappedDateTimeLiteral);
                    }
                }
            }
            //
            // We just ignore parsing errors, so return the original string data and let it fail in the database.
            //
            catch
            {
            }
            return;

        }


        //
        // mapDateTimeLiteral is called when string date/time value cannot be parsed using DateTime.TryParse.
        // This function expects a string type date/time content as shown below and maps it to standard accepted format.
        // Input 1 : 2021-01-01-10.10.59.12345 ------------> Mapping into 2021-01-01 10:10:59.12345
        // Input 2 : 12/07/2020----------------------------> Mapping into 2020-12-07 (dateformatv '1')
        // Input 3 : 07.12.2020----------------------------> Mapping into 2020-12-07 (dateformatv '2')
        // Input 4 : 12.08.59------------------------------> Mapping into 12:08:59
        private bool mapDateTimeLiteral(String token, char dDtv, char tDtv, out String mappedToken)
        {
            // Returns true only if one of the blocks below accepted the token. mappedToken starts
            // as a copy of the input, so a block that accepts without rewriting returns the token
            // unchanged.
            bool retVal = false;
            int len = token.Length;
            String original_token = token;
            char[] char_array = original_token.ToCharArray();
            mappedToken = String.Copy(token);
            int matched = 1;
            int i = 0, dStart = 0, tStart = 0, dayLen = 0, hrsLen = 0;
            String hdrStr = "";
            //Map inputs like 2020-01-01-10.10.59.12345
            if (len >= 16)
            {
                char expCh = 'y';
                for (int j = 0; j < len;)
                {
                    if (!Char.IsDigit(char_array[j]))
                    {
                        switch (expCh)
                        {
                            case 'y':
                                if (i == 4 && char_array[j] == '-')
                                {
                                    ++j;
                                    expCh = 'm';
                                    i = 0;
                                    continue;
                                }
                                matched = 0;
                                break;
                            case 'm':
                                if (i > 0 && i <= 2 && char_array[j] == '-')
                                {
                                    ++j;
                                    expCh = 'd';
                                    i = 0;
                                    continue;
                                }
                                matched = 0;
                                break;
                            case 'd':
                                if (i > 0 && i <= 2 && char_array[j] == '-')
                                {
                                    ++j;
                                    expCh = 'h';
                                    i = 0;
                                    continue;
                                }
                                matched = 0;
                                break;
                            case 'h':
                                if (i > 0 && i <= 2 && char_array[j] == '.')
                                {
                                    ++j;
                                    expCh = 'M';
                                    i = 0;
                                    continue;
                                }
                                matched = 0;
                                break;
                            case 'M':
                                if (i == 2 && char_array[j] == '.')
                                {
                                    ++j;
                                    expCh = 's';
                                    i = 0;
                                    continue;
                                }
                                matched = 0;
                                break;
                            case 's':
                                if (i == 2 && char_array[j] == '.')
                                {
                                    ++j;
                                    expCh = 'f';
                                    i = 0;
                                    continue;
                                }
                                matched = 0;
                                break;
                            case 'f':
                                matched = 0;
                                break;
                        }
                    }
                    // i counts digits in the current group. A seventh digit, or any separator the
                    // current state does not accept, ends the scan with matched set to 0.
                    if (matched > 0 && i <= 5) { ++i; ++j; } else { matched = 0; break; }
                }
                if (matched == 1)
                {
                    // Second pass over a token already validated: the dashes after year and month
                    // stay, the dash after the day becomes a blank, the dots after hour and minute
                    // become colons, and the dot before the fraction stays.
                    expCh = 'y';
                    for (int j = 0; j < len;)
                    {
                        if (!Char.IsDigit(char_array[j]))
                        {
                            switch (expCh)
                            {
                                case 'y':
                                    ++j; expCh = 'm';
                                    continue;
                                case 'm':
                                    ++j; expCh = 'd';
                                    continue;
                                case 'd':
                                    char_array[j] = ' '; ++j; expCh = 'h';
                                    continue;
                                case 'h':
                                    char_array[j] = ':'; ++j; expCh = 'M';
                                    continue;
                                case 'M':
                                    char_array[j] = ':'; ++j; expCh = 's';
                                    continue;
                                case 's':
                                    ++j; expCh = 'f';
                                    continue;
                            }
                        }
                        ++j;
                    }
                    retVal = true;
                    mappedToken = new String(char_array);
                }
            } //End of mapping block
            else matched = 0;

            //Map inputs like 2020-09-01 or 09/01/2020 or 01.09.2020 (following dateformatv)
            if (matched == 0 && len >= 8)
            {
                int monthStart = 0, monthLen = 0, j = 0;
                i = 0; tStart = 0;
                matched = 1;
                // dDtv selects the layout. A value that is not one of the listed cases leaves
                // matched at 1, so the token comes back unchanged with true.
                switch (dDtv)
                {
                    case '3':
                    case '4':
                    case '6':
                        char expCh = 'y';
                        for (j = 0; j < len;)
                        {
                            if (!Char.IsDigit(char_array[j]))
                            {
                                switch (expCh)
                                {
                                    case 'y':
                                        if (i == 4 && char_array[j] == '-')
                                        {
                                            ++j;
                                            expCh = 'm';
                                            i = 0;
                                            continue;
                                        }
                                        matched = 0;
                                        break;
                                    case 'm':
                                        if (i > 0 && i <= 2 && char_array[j] == '-')
                                        {
                                            ++j;
                                            expCh = 'd';
                                            i = 0;
                                            continue;
                                        }
                                        matched = 0;
                                        break;
                                    case 'd':
                                        matched = 0;
                                        break;
                                }
                            }
                            // In the year-first layout each group may hold at most 4 digits. The
                            // token is returned as it is, because ISO order is already accepted
                            // downstream.
                            if (matched == 1 && i <= 3) { ++i; ++j; } else { matched = 0; break; }
                        }
                        if (matched == 0 && i != 2) { matched = 0; }
                        mappedToken = new String(char_array);
                        break;
                    case '1':
                        expCh = 'm';
                        monthStart = 0;
                        for (j = 0; j < len;)
                        {
                            if (!Char.IsDigit(char_array[j]))
                            {
                                switch (expCh)
                                {
                                    case 'm':
                                        if (i > 0 && i <= 2 && char_array[j] == '/')
                                        {
                                            monthLen = i; ++j; expCh = 'd'; dStart = j; i = 0;
                                            continue;
                                        }
                                        matched = 0;
                                        break;
                                    case 'd':
                                        if (i > 0 && i <= 2 && char_array[j] == '/')
                                        {
                                            dayLen = i; ++j; expCh = 'y'; tStart = j; i = 0;
                                            continue;
                                        }
                                        matched = 0;
                                        break;
                                    case 'y':
                                        matched = 0;
                                        break;
                                }
                            }
                            if (matched == 1 && i <= 3) { ++i; ++j; } else { matched = 0; break; }
                        }
                        // The trailing year group must be exactly 4 digits, so "12/07/20" is
                        // rejected. Month and day are copied with their original width, so
                        // "1/7/2020" becomes "2020-1-7".
                        if (i == 4 && matched == 1)
                        {
                            mappedToken = String.Format("{0}-{1}-{2}", original_token.Substring(tStart, 4), original_token.Substring(monthStart, monthLen), original_token.Substring(dStart, dayLen));
                        }
                        else { matched = 0; }
                        break;
                    case '2':
                        expCh = 'd';
                        dStart = 0;
                        for (j = 0; j < len;)
                        {
                            if (!Char.IsDigit(char_array[j]))
                            {
                                switch (expCh)
                                {
                                    case 'd':
                                        if (i > 0 && i <= 2 && char_array[j] == '.')
                                        {
                                            dayLen = i; ++j; expCh = 'm'; monthStart = j; i = 0;
                                            continue;
                                        }
                                        matched = 0;
                                        break;
                                    case 'm':
                                        if (i > 0 && i <= 2 && char_array[j] == '.')
                                        {
                                            monthLen = i; ++j; expCh = 'y'; tStart = j; i = 0;
                                            continue;
                                        }
                                        matched = 0;
                                        break;
                                    case 'y':
                                        matched = 0;
                                        break;
                                }
                            }
                            if (matched > 0 && i <= 3) { ++i; ++j; } else { matched = 0; break; }
                        }
                        // The same rule as the slash layout: day.month.year with a 4-digit year,
                        // reordered to year-month-day.
                        if (i == 4 && matched > 0)
                        {
                            retVal = true;
                            mappedToken = String.Format("{0}-{1}-{2}", original_token.Substring(tStart, 4), original_token.Substring(monthStart, monthLen), original_token.Substring(dStart, dayLen));
                        }
                        else { matched = 0; }
                        break;
                }
                if (matched > 0) retVal = true;
            }//End of date mapping block
            else matched = 0;

            //Map hh24:mi:ss time inputs like; 12:08:59 or 12:08 or 12.08.59 or 12.01
            if (matched == 0 && tDtv != '1' && len >= 4)
            {
                int tMins = 0, tSecs = 0;
                matched = 1;
                i = 0; int j = 0; dStart = 0; tStart = 0;
                char expCh = 'h';
                while (j < len)
                {
                    if (!Char.IsDigit(char_array[j]))
                    {
                        switch (expCh)
                        {
                            case 'h':
                                if (i > 0 && i <= 2 && (char_array[j] == '.' || char_array[j] == ':'))
                                {
                                    tMins = j; ++j; expCh = 'M'; i = 0;
                                    continue;
                                }
                                matched = 0;
                                break;
                            case 'M':
                                // The separator before the seconds must be the same character as
                                // the one after the hours, so "12.08:59" is rejected.
                                if (i == 2 && char_array[j] == char_array[tMins])
                                {
                                    tSecs = j; ++j; expCh = 's'; i = 0;
                                    continue;
                                }
                                matched = 0;
                                break;
                            case 's':
                                matched = 0;
                                break;
                        }
                    }
                    // i <= 1 limits every group to 2 digits. Minutes need exactly 2 digits before
                    // a further separator.
                    if (matched == 1 && i <= 1) { ++i; ++j; } else { matched = 0; break; }
                }
                // Dots are turned into colons only when the last group has exactly 2 digits, so
                // "12.08.59" becomes "12:08:59" and "9.05" becomes "9:05".
                if (matched == 1 && i == 2 && original_token.Contains("."))
                {
                    char_array[tMins] = ':';
                    if (tSecs > 0) char_array[tSecs] = ':';
                }
                if (matched == 1)
                {
                    retVal = true;
                    mappedToken = new String(char_array);
                }
            }

            //Map 12 hour time format inputs like 01:22 PM or 4:11 AM based on timeformatv
            if (matched == 0 && tDtv == '1' && len >= 4)
            {
                int tMins = 0;
                matched = 1;
                i = 0; int j = 0; dStart = 0; tStart = 0;
                char expCh = 'h';
                String inputUpper = original_token.ToUpper();
                // 12-hour input must end in AM or PM, in any case. Without that suffix the method
                // returns false at once, whatever earlier blocks found.
                if (!inputUpper.EndsWith("AM") && !inputUpper.EndsWith("PM")) return false;
                hdrStr = inputUpper.Substring(inputUpper.Length - 2, 2);
                // The suffix is excluded from the scan, so the digits and separators before it are
                // checked on their own.
                len = len - 2;
                while (j < len)
                {
                    if (!Char.IsDigit(char_array[j]))
                    {
                        switch (expCh)
                        {
                            case 'h':
                                if (i > 0 && i <= 2)
                                {
                                    if (char_array[j] == ':' || char_array[j] == ' ')
                                    {
                                        if (i == 2)
                                        {
                                            hrsLen = 10 * Convert.ToInt32(char_array[j - 2].ToString()) + Convert.ToInt32(char_array[j - 1].ToString());
                                        }
                                        else if (i == 1)
                                        {
                                            hrsLen = Convert.ToInt32(char_array[j - 1].ToString());
                                        }
                                        // An hour above 12, or hour 0 with PM, rejects the token.
                                        if (hrsLen > 12 || (hrsLen == 0 && hdrStr.Equals("PM")))
                                        {
                                            matched = 0;
                                            break;
                                        }
                                        ++j; expCh = 'M'; i = 0;
                                        continue;
                                    }
                                }
                                matched = 0;
                                break;
                            case 'M':
                                if (i <= 2 && char_array[j] == ' ')
                                {
                                    if (i == 2)
                                    {
                                        tMins = 10 * Convert.ToInt32(char_array[j - 2].ToString()) + Convert.ToInt32(char_array[j - 1].ToString());
                                    }
                                    else if (i == 1)
                                    {
                                        tMins = Convert.ToInt32(char_array[j - 1].ToString());
                                    }
                                    if (tMins > SQLA_PERSIST)
                                    {
                                        matched = 0;
                                    }
                                    ++j;
                                    i = 0;
                                    continue;
                                }
                                matched = 0;
                                break;
                        }
                    }
                    if (matched == 1 && i <= 1) { ++i; ++j; } else { matched = 0; break; }
                }
                // An accepted 12-hour token is not rewritten. mappedToken still holds the original
                // text, suffix included.
                if (matched == 1)
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        //
        // This is the main method for turning a ADO.NET-like method call as if the 
        // Statement object had been set. For example sqlda.SetParameters(sqlParams)
        // can be pre-processed into the object
        //
        public void sqlasetvstring(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, String sql_data, Int16 sqlind)
        {
            // During an abort no parameter is touched. The SQLDA must already be allocated, and
            // sqlvar_index must be below its parameter count.
            if (this.abortStatement == true)
            {
                return;
            }
            if (SQLDAs[sqldaId] != null)
            {
                SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];

                //
                // Unless nulls are allowed, cut the string off at the first embedded null character
                //
                int posn;
                // Truncation happens only when the null character is after the first position. A
                // value that starts with a null character is kept whole.
                if (allownull == false && sql_data != null && (posn = sql_data.IndexOf('\0')) > 0)
                {
                    sql_data = sql_data.Substring(0, posn);
                }
                //
                // We need to trim the end of the passed data if we are PostGres and the columns is in the COBOL structure as a variable
                //
                SQLDA.SQLTYPE thisEsqlType;
                if (this.currentConnection != null && this.currentConnection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    thisEsqlType = (SQLDA.SQLTYPE)sqltype;
                    if (thisEsqlType == SQLDA.SQLTYPE.ESQL_LONGVARCHAR ||
                        thisEsqlType == SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL ||
                        thisEsqlType == SQLDA.SQLTYPE.ESQL_VARCHAR ||
                        thisEsqlType == SQLDA.SQLTYPE.ESQL_VARCHAR_NULL ||
                        thisEsqlType == SQLDA.SQLTYPE.ESQL_CHARVARYING ||
                        thisEsqlType == SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL
                        )
                    {
                        // TrimEnd(null) removes all trailing white space, not only blanks, and
                        // only for the variable-length types listed, only on PostgreSQL.
                        sql_data = sql_data.TrimEnd(null);
                    }
                }
                p.COBOLType = sqltype; // This is the only place we overwrite this field, we need to pass it through because the sqltype is modified
                p.sqldata = sql_data;
                // String is the starting type. The switch below narrows it from the COBOL type
                // code.
                p.sqltype = DbType.String;
                p.sqllen = sqllen;
                SQLDA.SQLTYPE thisSqlType = (SQLDA.SQLTYPE)sqltype;
                switch (thisSqlType)
                {
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                        // Without a connection, date, time and timestamp character types all bind
                        // as Date.
                        if (this.currentConnection == null)
                        {
                            p.sqltype = DbType.Date;
                        }
                        else if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                        {
                            // For Oracle the bound type stays String. The intended date type is
                            // recorded only in originalSqltype.
                            p.originalSqltype = DbType.Date;
                        }
                        else
                        {
                            p.sqltype = DbType.Date;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                        if (this.currentConnection == null)
                        {
                            p.sqltype = DbType.Date;
                        }
                        else if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                        {
                            p.originalSqltype = DbType.DateTime;
                        }
                        else
                        {
                            p.sqltype = DbType.Time;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                        if (this.currentConnection == null)
                        {
                            p.sqltype = DbType.Date;
                        }
                        else
                        {
                            switch (currentConnection.dbmsType)
                            {
                                case DBMSType.DBMS_Oracle:
                                    p.originalSqltype = DbType.DateTime;
                                    break;
                                case DBMSType.DBMS_MSSqlServer:
                                    // SQL Server timestamps bind as DateTime2 with scale 7, so
                                    // fractional seconds down to 100 ns are kept.
                                    p.sqltype = DbType.DateTime2;
                                    p.sqlscale = 7;
                                    break;
                                default:
                                    p.sqltype = DbType.DateTime;
                                    break;
                            }
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR_NULL:
                        // Offset timestamps bind as DateTimeOffset with scale 7 regardless of the
                        // database.
                        p.sqltype = DbType.DateTimeOffset;
                        p.sqlscale = 7;
                        break;
                    case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
                    case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
                        //
                        // If pic X,  Don't strip the end, this is fixed length, assume AnsiString for the connection
                        // No trailing pad is required.
                        //
                        if (this.AdoAnsiBinding == true)
                        {
                            p.sqltype = DbType.AnsiStringFixedLength;
                        }
                        else
                        {
                            p.sqltype = DbType.StringFixedLength;
                        }
                        // Fixed-length values go to date detection untrimmed, so a value with
                        // trailing blanks after the closing brace is never converted.
                        checkDetectDate(ref p.sqldata, ref p.sqltype, sqlind);
                        break;
                    case SQLDA.SQLTYPE.ESQL_LONGVARCHAR:
                    case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_VARCHAR:
                    case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_CHARVARYING:
                    case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
                    case SQLDA.SQLTYPE.ESQL_CHAR:
                    case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
                    case SQLDA.SQLTYPE.SQL_TYP_LONG:
                    case SQLDA.SQLTYPE.SQL_TYP_NLONG:
                    case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL:
                    case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL_NULL:
                        if (this.AdoAnsiBinding == true)
                        {
                            p.sqltype = DbType.AnsiString;
                        }
                        else
                        {
                            p.sqltype = DbType.String;
                        }
                        // The type chosen just above is only a default. The PIC X binding mode can
                        // override it here.
                        switch (this.picxBinding)
                        {
                            case picxBindingMode.Default:
                                //
                                // MS SQL bug requires treating PIC X always as an AnsiString if fixed 
                                //
                                if (this.currentConnection != null && this.currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer && ConvertDBCS == "Y")
                                {
                                    if ((thisSqlType == SQLDA.SQLTYPE.ESQL_CHAR || thisSqlType == SQLDA.SQLTYPE.ESQL_CHAR_NULL))
                                    {
                                        if (this.AdoAnsiBinding == true)
                                            p.sqltype = DbType.AnsiString;
                                        else
                                            p.sqltype = DbType.String;
                                    }

                                }
                                else if (thisSqlType == SQLDA.SQLTYPE.ESQL_CHAR || thisSqlType == SQLDA.SQLTYPE.ESQL_CHAR_NULL)
                                {
                                    if (this.AdoAnsiBinding == true)
                                        p.sqltype = DbType.AnsiStringFixedLength;
                                    else
                                        p.sqltype = DbType.StringFixedLength;
                                }
                                break;
                            case picxBindingMode.Fixed:
                                if (this.AdoAnsiBinding == true)
                                    p.sqltype = DbType.AnsiStringFixedLength;
                                else
                                    p.sqltype = DbType.StringFixedLength;
                                break;
                            case picxBindingMode.Variable:
                            case picxBindingMode.TrimAll:
                                if (this.AdoAnsiBinding == true)
                                    p.sqltype = DbType.AnsiString;
                                else
                                    p.sqltype = DbType.String;
                                break;
                        }
                        switch (thisSqlType)
                        {
                            //
                            // The trailing space removal for Oracle was moved to the executeSQL method,
                            // the only column impacted by this issue is ESQL_CHAR_VARYING_CSQL and ESQL_CHAR_VARYING_CSQL_NULL 
                            // (which is the LEN data type in OpenESQL) as Char, Char(null), VarChar and VarChat(null) are in a fixed sized
                            // column structure it is left alone  
                            //
                            case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL:
                            case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL_NULL:
                                if (this.currentConnection == null || this.currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                                {
                                    sql_data.TrimEnd(' ');
                                }
                                break;
                            case SQLDA.SQLTYPE.ESQL_CHAR:
                            case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
                                //
                                // do not trim on mainframe dialects or fixed binding is active
                                //
                                if (this.dialect != DIALECT.MAINFRAME && this.picxBinding != picxBindingMode.Fixed)
                                {
                                    // Trailing blanks are removed from ESQL_CHAR except on
                                    // mainframe dialects or under Fixed binding.
                                    sql_data = sql_data.TrimEnd(' ');
                                    // An all-blank value becomes a single blank rather than an
                                    // empty string, unless TrimAll is active, where the empty
                                    // string is kept.
                                    if (sql_data.Length == 0 && this.picxBinding != picxBindingMode.TrimAll)
                                    {
                                        sql_data = " "; // Single blank to take into databases
                                    }
                                }
                                break;
                            case SQLDA.SQLTYPE.ESQL_LONGVARCHAR:
                            case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL:
                            case SQLDA.SQLTYPE.ESQL_VARCHAR:
                            case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
                            case SQLDA.SQLTYPE.ESQL_CHARVARYING:
                            case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
                            case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
                            case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
                            case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                            case SQLDA.SQLTYPE.ESQL_SQL_CLOB_NULL:
                            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR:
                            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR_NULL:
                            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2:
                            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2_NULL:
                            case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR:
                            case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR_NULL:
                                // No Trailing trim on VarChar or Char types as its not necessary, but it needs trimming for OCI types
                                break;
                            // Trailing blanks are removed from every other type that reaches this
                            // switch, with the same single-blank rule for values that end up
                            // empty.
                            default:
                                //
                                // Remove trailing spaces from anything else
                                // Remove trailing spaces as ODBC/OLEDBA drivers do not always handle them correctly
                                // and they get removed in the original code.
                                sql_data = sql_data.TrimEnd(' ');
                                if (sql_data.Length == 0 && this.picxBinding != picxBindingMode.TrimAll)
                                {
                                    sql_data = " "; // Single blank to take into databases
                                }
                                break;
                        }
                        //
                        // Trim trailing blanks from the server value and let DB decide if it fails the indexed overflow, a PIC X Value is not padded
                        // on input.
                        //
                        //
                        // Handle ODBC date like parameters converting them to Date Types so MS SQL does not take offence to a ODBC date type
                        // string being set.
                        //
                        p.sqldata = sql_data;
                        checkDetectDate(ref p.sqldata, ref p.sqltype, sqlind);
                        break;
                    default:
                        //
                        // Handle ODBC date like parameters converting them to Date Types so MS SQL does not take offence to a ODBC date type
                        // string being set.
                        //
                        checkDetectDate(ref p.sqldata, ref p.sqltype, sqlind);
                        break;
                }
                // The low bit of the COBOL type code marks the nullable variant of each type, so
                // odd codes are nullable.
                if ((sqltype & 0x01) == 0x01)
                    p.sqlnullable = true;
                else
                    p.sqlnullable = false;
                // Only an indicator of exactly -1 marks the value as null. Other negative
                // indicators bind the data.
                p.sqlnull = sqlind == -1;
            }
        }
    }
}
