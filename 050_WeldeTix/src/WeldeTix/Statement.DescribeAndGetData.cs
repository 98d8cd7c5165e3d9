/*
 * Describes query result columns into an SQLDA and reads column values back out as strings,
 * objects, booleans and integers. Describe gets a schema table, either from the open DataReader or
 * by running the command in schema-only mode, and turns each schema row into an SQLParam carrying
 * a DbType, a length and a COBOL type code chosen by CLR type, nullability and dialect. The
 * getters share one way of picking a value source: depending on statType, lastCall, dialect,
 * isSingleton and isOracleReturning they read from cmd.Parameters, the live DataReader, or row
 * CurrentRow of the first table in StatementDataSet. GetStringData then formats dates and times
 * from the IXLETEC settings, the connection's format strings and sqllen. The integer getters fall
 * back to parsing the value's text and set badData rather than throwing when that fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Transactions;
using System.Runtime.InteropServices;


namespace WeldeTix
{
    /// <summary>
    /// this class encapsulates an SQL Statement 
    /// </summary>
    public partial class Statement
    {
        /// <summary>
        /// this function creates the output sql descriptor area from the result 
        /// of a SELECT statement.
        /// </summary>
        /// <param name="sqlda"></param>
        /// <param name="errorHandler"></param>
        /// <exception cref="Exception"></exception>
        public void Describe(SQLDA sqlda, Error errorHandler)
        {
            // Holds one row per result column, in column order; every SQLParam built below comes
            // from one of its rows.
            DataTable schemaTable;
            string orcl;
            // Without an open reader the command runs only for metadata; with one, its schema is
            // reused and nothing is run again.
            if (DataReader == null)
            {
                IDataReader reader = null;
                try
                {
                    // With named parameters the command must carry one placeholder per marker
                    // before it runs, or the provider rejects the statement even in schema-only
                    // mode. The names are the connection's prefix followed by 1, 2, ... up to
                    // paramCount, and any existing parameters are cleared first.
                    if (paramCount > 0 && connection.NamedParams == true)
                    {
                        cmd.Parameters.Clear();
                        int pCount = 0;
                        for (int i = 0; i < paramCount; i++)
                        {
                            IDbDataParameter param = null;
                            param = cmd.CreateParameter();
                            param.Direction = ParameterDirection.Input;
                            pCount++;
                            // A prefix of ":" with paramCount 2 gives the names ":1" and ":2";
                            // pCount always equals i + 1 here.
                            param.ParameterName = connection.ParamPrefix + pCount.ToString();
                            cmd.Parameters.Add(param);
                        }
                    }
                    // SchemaOnly fetches no rows, so the reader exists only to hand back column
                    // metadata.
                    reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                }
                catch (Exception ex)
                {
                    // The error is recorded on errorHandler with code -19972 and SQLSTATE "42000",
                    // the standard class for syntax errors and access rule violations, and the
                    // exception is then rethrown, so the caller gets both.
                    errorHandler.setSQLError(-19972, "42000", ex.Message);
                    throw ex;
                }
                try
                {
                    schemaTable = reader.GetSchemaTable();
                }
                catch (Exception ex)
                {
                    // On this failure path the reader is closed and disposed before the error is
                    // recorded and rethrown.
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                    errorHandler.setSQLError(-19972, "42000", ex.Message);
                    throw ex;
                }
                // The schema DataTable is separate from the reader, so it stays usable after the
                // reader closes.
                reader.Close();
            }
            else
                schemaTable = DataReader.GetSchemaTable();

            // sqld and sqln both become the column count, and SQLParams is cleared, so after the
            // loop the list holds exactly one entry per schema row, in order.
            sqlda.sqld = schemaTable.Rows.Count;
            sqlda.sqln = sqlda.sqld;
            sqlda.SQLParams.Clear();
            // orcl holds the provider's type name for the column being described; only the
            // DateTime case reads it.
            orcl = " ";
            for (int irow = 0; irow < sqlda.sqld; irow++)
            {
                var names = Enum.GetNames(typeof(DbType));
                var values = Enum.GetValues(typeof(DbType));
                DataRow row = schemaTable.Rows[irow];

                SQLParam param = new SQLParam();
                // ColumnName and AllowDbNull are cast straight to string and bool; nullability
                // picks between the two type codes in every case below.
                param.sqlcolname = (string)row["ColumnName"];
                param.sqlnullable = (bool)row["AllowDbNull"];
                // DataTypeName is not a column every provider puts in its schema table; when
                // reading it throws, orcl becomes "unknown", which sends a DateTime column down
                // the timestamp branch with length 29.
                try
                {
                    orcl = (string)row["DataTypeName"];
                }
                catch (Exception)
                {
                    orcl = "unknown";
                }
                // The case is picked by the column's CLR type name. In every case the nullable
                // code is the non-nullable code plus one, for example 453 and 452 for strings. A
                // type not listed sets none of sqltype, sqllen or COBOLType here, yet its param is
                // still added.
                switch (((Type)row["DataType"]).FullName)
                {
                    case "System.DateTime":
                        param.sqltype = DbType.DateTime;
                        // Only a provider type name of DATE (any case) counts as date-only; the
                        // dialect then chooses which pair of codes is used.
                        if (orcl.ToUpper() == "DATE")
                        {
                            if (IXLETEC.dialect == DIALECT.MAINFRAME)
                                param.COBOLType = param.sqlnullable ? (short)385 : (short)384;
                            else
                                param.COBOLType = param.sqlnullable ? (short)387 : (short)386;
                            // GetStringData treats sqllen 10 as a request for a date without time,
                            // and 10 is the length of the "yyyy-MM-dd" form.
                            param.sqllen = 10;
                        }
                        else
                        {
                            if (IXLETEC.dialect == DIALECT.MAINFRAME)
                                param.COBOLType = param.sqlnullable ? (short)393 : (short)392;
                            else
                                param.COBOLType = param.sqlnullable ? (short)395 : (short)394;
                            // Any length of 19 or more makes GetStringData return a full
                            // timestamp, so 29 selects that path.
                            param.sqllen = 29;
                        }
                        break;
                    case "System.DateTimeOffset":
                        param.sqltype = DbType.DateTimeOffset;
                        // 36 matches the text GetStringData builds for a DateTimeOffset: 19
                        // characters of date and time, a point, seven fraction digits, "00 " and a
                        // six-character offset.
                        param.sqllen = 36;
                        {
                            if (IXLETEC.dialect == DIALECT.MAINFRAME)
                                param.COBOLType = param.sqlnullable ? (short)397 : (short)396;
                            else
                                param.COBOLType = param.sqlnullable ? (short)399 : (short)398;
                        }
                        break;
                    case "System.TimeSpan":
                        // A time column gets a fixed length of 16, and the dialect chooses between
                        // two code pairs.
                        param.sqllen = 16;
                        param.sqltype = DbType.Time;
                        {
                            if (IXLETEC.dialect == DIALECT.MAINFRAME)
                                param.COBOLType = param.sqlnullable ? (short)389 : (short)388;
                            else
                                param.COBOLType = param.sqlnullable ? (short)391 : (short)390;
                        }
                        break;
                    case "System.Decimal":
                        // Precision and scale are read as text and converted to bytes, so they
                        // must be whole numbers from 0 to 255.
                        param.sqlprec = Convert.ToByte(row["NumericPrecision"].ToString());
                        param.sqlscale = Convert.ToByte(row["NumericScale"].ToString());
                        param.sqltype = DbType.Decimal;
                        param.COBOLType = param.sqlnullable ? (short)485 : (short)484;
                        // Scale goes in the high byte and precision in the low byte: precision 10
                        // and scale 2 give (2 << 8) | 10 = 522.
                        param.sqllen = ((param.sqlscale & 0xff) << 8) | (param.sqlprec & 0xff);
                        break;
                    case "System.String":
                        // For strings the length is the provider-reported ColumnSize.
                        param.sqllen = (int)row["ColumnSize"];
                        param.sqltype = DbType.String;
                        param.COBOLType = param.sqlnullable ? (short)453 : (short)452;
                        break;
                    case "System.Guid":
                        // A Guid is described as a 36-character string, the length of its standard
                        // hyphenated text form.
                        param.sqllen = 36;
                        param.sqltype = DbType.String;
                        param.COBOLType = param.sqlnullable ? (short)453 : (short)452;
                        break;
                    case "System.Byte[]":
                        param.sqllen = (int)row["ColumnSize"];
                        param.sqltype = DbType.Binary;
                        // Binary columns above 8000 bytes get a different code pair from those of
                        // 8000 bytes or less.
                        if (param.sqllen > 8000)
                            param.COBOLType = param.sqlnullable ? (short)405 : (short)404;
                        else
                            param.COBOLType = param.sqlnullable ? (short)447 : (short)446;
                        break;
                    case "System.Single":
                        param.sqllen = 4;
                        param.sqltype = DbType.Single;
                        param.COBOLType = param.sqlnullable ? (short)483 : (short)482;
                        break;
                    case "System.Double":
                        param.sqllen = 8;
                        param.sqltype = DbType.Double;
                        param.COBOLType = param.sqlnullable ? (short)481 : (short)480;
                        break;
                    case "System.Byte":
                    // Signed and unsigned bytes both map to DbType.SByte with length 1.
                    case "System.SByte":
                        param.sqllen = 1;
                        param.sqltype = DbType.SByte;
                        param.COBOLType = param.sqlnullable ? (short)503 : (short)502;
                        break;
                    case "System.Int16":
                    // Unsigned integer types share the mapping of the signed type of the same
                    // width here and in the two cases below.
                    case "System.UInt16":
                        param.sqllen = 2;
                        param.sqltype = DbType.Int16;
                        param.COBOLType = param.sqlnullable ? (short)501 : (short)500;
                        break;
                    case "System.Int32":
                    case "System.UInt32":
                        param.sqllen = 4;
                        param.sqltype = DbType.Int32;
                        param.COBOLType = param.sqlnullable ? (short)497 : (short)496;
                        break;
                    case "System.Int64":
                    case "System.UInt64":
                        param.sqllen = 8;
                        param.sqltype = DbType.Int64;
                        param.COBOLType = param.sqlnullable ? (short)493 : (short)492;
                        break;
                    case "System.Boolean":
                        // Boolean shares the 502/503 code pair and the length of 1 with the byte
                        // case.
                        param.sqllen = 1;
                        param.sqltype = DbType.Boolean;
                        param.COBOLType = param.sqlnullable ? (short)503 : (short)502;
                        break;
                }
                // The param is added even when no case matched, so positions in SQLParams always
                // line up with column ordinals.
                sqlda.SQLParams.Add(param);
            }
        }

        /// <summary>
        /// returns a string representing the value held in <paramref name="sqlvar_index"/>
        /// </summary>
        /// <param name="sqlvar_index"></param>
        /// <param name="sqllen"></param>
        /// <param name="formatDates"></param>
        /// <param name="allowBinary"></param>
        /// <returns></returns>
        public object GetStringData(short sqlvar_index, int sqllen, bool formatDates, bool allowBinary)
        {
            // value holds the raw or partly formatted result. forceString sends a value through
            // the connection-format path further down, and hasTimePart sends a DateTime to the
            // date-only branch.
            object value = null;
            bool forceString = false, hasTimePart = false;
            // badData is reset on every call and set again only when binary data comes back while
            // allowBinary is false.
            badData = false;
            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    // When lastCall is 26 the parameter's value is turned into text and returned
                    // at once, skipping all the formatting below.
                    if (IXLETEC.lastCall == 26)
                    {
                        return ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value.ToString();
                    }

                    // Otherwise the value comes from the open reader, or from the cached first
                    // table at CurrentRow when a DataSet was filled.
                    if (StatementDataSet == null)
                        value = DataReader.GetValue(sqlvar_index);
                    else
                        value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    break;
                case StatementType.dynamicQuery:
                case StatementType.staticQuery:
                case StatementType.plsql:
                    // For query types the reader wins; without one the parameter at this index is
                    // used, and a command with no parameters yields null.
                    if (DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                    {
                        if (cmd.Parameters.Count > 0)
                            value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                        else
                            return null;
                    }
                    break;
                default:
                    // With isOracleReturning the values come back through parameters, and a
                    // DateTime among them is marked forceString.
                    if (isOracleReturning)
                    {
                        if (cmd.Parameters.Count > 0)
                        {
                            value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                            if (value is DateTime)
                            {
                                forceString = true;
                            }
                        }
                        else
                            return null;
                    }
                    else
                    {
                        if (StatementDataSet == null)
                        {
                            // FormatDate '5' with an Oracle prefix formats by the provider's type
                            // name and by sqllen; without the prefix, or with any other
                            // FormatDate, the raw value is taken.
                            if (IXLETEC.FormatDate == '5')
                            {
                                if (connection.oraclePrefix.Length > 0)
                                {
                                    switch (DataReader.GetDataTypeName(sqlvar_index).ToUpper())
                                    {
                                        case "DATE":
                                            // The first two tests both use dateFormat, so a DATE
                                            // with sqllen 9 or more uses dateFormat when it is
                                            // set, and sqllen 8 or less uses timeFormat. If the
                                            // chosen format is null, the provider's own type is
                                            // fetched instead.
                                            if (sqllen >= 19 && connection.dateFormat != null)
                                            {
                                                value = ((DateTime)DataReader.GetValue(sqlvar_index)).ToString(connection.dateFormat);
                                            }
                                            else if (sqllen < 19 && sqllen >= 9 && connection.dateFormat != null)
                                            {
                                                value = ((DateTime)DataReader.GetValue(sqlvar_index)).ToString(connection.dateFormat);
                                            }
                                            else if (sqllen <= 8 && connection.timeFormat != null)
                                            {
                                                value = ((DateTime)DataReader.GetValue(sqlvar_index)).ToString(connection.timeFormat);
                                            }
                                            else
                                            {
                                                // The provider method is called by name through
                                                // reflection, so this code needs no compile-time
                                                // reference to the provider; the object returned has
                                                // its ToString used later, which is why forceString
                                                // is set.
                                                value = DataReader.GetType().InvokeMember("GetOracleDate",
                                                                                        BindingFlags.InvokeMethod, null,
                                                                                        DataReader,
                                                                                        new object[] { sqlvar_index });
                                                forceString = true;
                                            }
                                            break;
                                        case "TIMESTAMP":
                                            // Same sqllen tests as DATE, except that lengths of 19
                                            // or more use tsFormat.
                                            if (sqllen >= 19 && connection.tsFormat != null)
                                            {
                                                value = ((DateTime)DataReader.GetValue(sqlvar_index)).ToString(connection.tsFormat);
                                            }
                                            else if (sqllen < 19 && sqllen >= 9 && connection.dateFormat != null)
                                            {
                                                value = ((DateTime)DataReader.GetValue(sqlvar_index)).ToString(connection.dateFormat);
                                            }
                                            else if (sqllen <= 8 && connection.timeFormat != null)
                                            {
                                                value = ((DateTime)DataReader.GetValue(sqlvar_index)).ToString(connection.timeFormat);
                                            }
                                            else
                                            {
                                                value = DataReader.GetType().InvokeMember("GetOracleTimeStamp",
                                                                                        BindingFlags.InvokeMethod, null,
                                                                                        DataReader,
                                                                                        new object[] { sqlvar_index });
                                                forceString = true;
                                            }
                                            break;
                                        case "TIMESTAMPLTZ":
                                            // TIMESTAMPLTZ ignores sqllen and is always marked
                                            // forceString.
                                            forceString = true;
                                            if (connection.tsFormat != null)
                                            {
                                                value = ((DateTime)DataReader.GetValue(sqlvar_index)).ToString(connection.tsFormat);
                                            }
                                            else
                                            {
                                                value = DataReader.GetType().InvokeMember("GetOracleTimeStampLTZ",
                                                                                        BindingFlags.InvokeMethod, null,
                                                                                        DataReader,
                                                                                        new object[] { sqlvar_index });
                                            }
                                            break;
                                        case "TIMESTAMPTZ":
                                            forceString = true;
                                            if (connection.tszFormat != null)
                                            {
                                                value = DataReader.GetType().InvokeMember("GetOracleTimeStampTZ",
                                                                                        BindingFlags.InvokeMethod, null,
                                                                                        DataReader,
                                                                                        new object[] { sqlvar_index });
                                                // The provider's TZ type is rebuilt as a
                                                // DateTimeOffset from its Value and its TimeZone
                                                // string, so that tszFormat can apply. The TimeZone
                                                // text, less any leading '+', must parse as a
                                                // TimeSpan, such as "+05:30".
                                                DateTime dt = (DateTime)value.GetType().GetProperty("Value").GetValue(value, null);
                                                TimeSpan ts = TimeSpan.Parse(((string)value.GetType().GetProperty("TimeZone").GetValue(value, null)).TrimStart('+'));
                                                DateTimeOffset dto = new DateTimeOffset(dt, ts);
                                                value = dto.ToString(connection.tszFormat);
                                            }
                                            else
                                            {
                                                // Without tszFormat the provider's TZ object is
                                                // kept, and its ToString supplies the text later.
                                                value = DataReader.GetType().InvokeMember("GetOracleTimeStampTZ",
                                                                                        BindingFlags.InvokeMethod, null,
                                                                                        DataReader,
                                                                                        new object[] { sqlvar_index });
                                            }
                                            break;
                                        default:
                                            value = DataReader.GetValue(sqlvar_index);
                                            break;
                                    }
                                }
                                else
                                {
                                    // FormatDate '5' without an Oracle prefix leaves the value
                                    // untouched here.
                                    value = DataReader.GetValue(sqlvar_index);
                                }
                            }
                            else
                            {
                                value = DataReader.GetValue(sqlvar_index);
                                // Only a DATE type name changes the later formatting; other types
                                // keep their raw value.
                                if (DataReader.GetDataTypeName(sqlvar_index).ToUpper() == "DATE")
                                {
                                    // this identifies us as having a DateOnly rather than just datetime
                                    if (connection.oraclePrefix.Length > 0)
                                        forceString = true;
                                    else
                                        hasTimePart = true;
                                }
                            }
                        }
                        else
                        {
                            // In the DataSet path the declared type comes from the column's
                            // ExtendedProperties under "DataType"; a column without that entry
                            // gets no special handling.
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                            var cntx = connection.dbConnection.GetType().Assembly;
                            if (connection.oraclePrefix.Length == 0)
                            {
                                string declType = (string)StatementDataSet.Tables[0].Columns[sqlvar_index].ExtendedProperties["DataType"];
                                if (declType != null && declType == "DATE")
                                    hasTimePart = true;
                            }
                            else
                            {
                                switch ((string)StatementDataSet.Tables[0].Columns[sqlvar_index].ExtendedProperties["DataType"])
                                {
                                    case "DATE":
                                        forceString = true;
                                        // forceString is set regardless, but the value is
                                        // reformatted only when procob is set and FormatDate is
                                        // '5'. Otherwise it stays the provider object read from
                                        // the row.
                                        if (IXLETEC.procob && IXLETEC.FormatDate == '5')
                                        {
                                            if (sqllen >= 19 && connection.dateFormat != null)
                                            {
                                                // The provider object's Value property is read by
                                                // reflection to get the DateTime to format.
                                                value = ((DateTime)value.GetType().GetProperty("Value").GetValue(value, null)).ToString(connection.dateFormat);
                                            }
                                            else if (sqllen < 19 && sqllen >= 9 && connection.dateFormat != null)
                                            {
                                                value = ((DateTime)value.GetType().GetProperty("Value").GetValue(value, null)).ToString(connection.dateFormat);
                                            }
                                            else if (sqllen <= 8 && connection.timeFormat != null)
                                            {
                                                value = ((DateTime)value.GetType().GetProperty("Value").GetValue(value, null)).ToString(connection.timeFormat);
                                            }
                                        }
                                        break;
                                    case "TIMESTAMP":
                                    case "TIMESTAMPLTZ":
                                        forceString = true;
                                        // TIMESTAMP and TIMESTAMPLTZ share the same sqllen tests,
                                        // with tsFormat for lengths of 19 or more.
                                        if (IXLETEC.procob && IXLETEC.FormatDate == '5')
                                        {
                                            if (sqllen >= 19 && connection.tsFormat != null)
                                            {
                                                value = ((DateTime)value.GetType().GetProperty("Value").GetValue(value, null)).ToString(connection.tsFormat);
                                            }
                                            else if (sqllen < 19 && sqllen >= 9 && connection.dateFormat != null)
                                            {
                                                value = ((DateTime)value.GetType().GetProperty("Value").GetValue(value, null)).ToString(connection.dateFormat);
                                            }
                                            else if (sqllen <= 8 && connection.timeFormat != null)
                                            {
                                                value = ((DateTime)value.GetType().GetProperty("Value").GetValue(value, null)).ToString(connection.timeFormat);
                                            }
                                        }
                                        break;
                                    case "TIMESTAMPTZ":
                                        forceString = true;
                                        if (IXLETEC.procob && IXLETEC.FormatDate == '5' && connection.tszFormat != null)
                                        {
                                            // Same DateTimeOffset rebuild as the reader path,
                                            // applied to the provider object stored in the DataSet
                                            // row.
                                            DateTime dt = (DateTime)value.GetType().GetProperty("Value").GetValue(value, null);
                                            TimeSpan ts = TimeSpan.Parse(((string)value.GetType().GetProperty("TimeZone").GetValue(value, null)).TrimStart('+'));
                                            DateTimeOffset dto = new DateTimeOffset(dt, ts);
                                            value = dto.ToString(connection.tszFormat);

                                        }
                                        break;
                                }
                            }

                        }
                    }
                    break;
            }
            // Binary data is returned unchanged even when not allowed; in that case only badData
            // reports it.
            if (value is byte[])
            {
                if (allowBinary == false)
                    badData = true;
                return value;
            }
            // Under procob with FormatDate '5', forced values return their text cut to sqllen: a
            // 25-character text with sqllen 19 keeps its first 19 characters.
            if (forceString && IXLETEC.procob && IXLETEC.FormatDate == '5')
            {
                string tempStr = value.ToString();
                if (tempStr.Length > sqllen)
                    tempStr = tempStr.Substring(0, sqllen);
                value = tempStr;
                return value;
            }
            // A DateTime becomes a timestamp, a date or a time. For example, a non-Oracle value
            // with sqllen 29 and hasTimePart false becomes a timestamp, and sqllen 10 makes it a
            // date. A value matching no branch reaches the final ToString.
            if (value is DateTime)
            {
                DateTime dt = (DateTime)value;
                if ((connection.dbmsType == DBMSType.DBMS_Oracle && sqllen >= 19 && forceString) ||
                    (connection.dbmsType != DBMSType.DBMS_Oracle && sqllen != 10 && sqllen != 8 && hasTimePart == false) ||
                    (connection.dbmsType == DBMSType.DBMS_Oracle && forceString == false && sqllen !=10 ))
                {
                    // Return a datetime (includes date and time)
                    if ((sqllen >= 19))
                    {
                        // The mainframe form yyyy-MM-dd-HH.mm.ss.ffffff is 26 characters, whatever
                        // sqllen is.
                        if (IXLETEC.dialect == DIALECT.MAINFRAME)
                        {
                            return dt.ToString("yyyy'-'MM'-'dd'-'HH'.'mm'.'ss'.'ffffff");
                        }
                        else if (DataReader!= null && connection.dbmsType == DBMSType.DBMS_MSSqlServer && DataReader.GetDataTypeName(sqlvar_index).ToUpper() == "DATETIME")
                        {
                            // A SQL Server DATETIME column gets three fraction digits, 23
                            // characters in all.
                            return dt.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss'.'fff");
                        }
                    }
                    // A timestamp separator of '-' gives the same 26-character form as the
                    // mainframe dialect.
                    if (IXLETEC.tstampsep == '-')
                    {
                        return dt.ToString("yyyy'-'MM'-'dd'-'HH'.'mm'.'ss'.'ffffff");
                    }
                    else
                    {
                        // With any other separator the text is 29 characters: 19 of date and time,
                        // a point, seven fraction digits and two literal zeros.
                        string tempStr = dt.ToString("yyyy'-'MM'-'dd'" + IXLETEC.tstampsep + "'HH':'mm':'ss'.'fffffff00");
                        // Characters are trimmed from the end while the text is longer than both
                        // 19 and sqllen, and trimming stops at a nonzero digit. With sqllen 19 and
                        // an all-zero fraction it trims down to the bare point at length 20, which
                        // is removed too, leaving 19. With sqllen 22 and fraction 1234567 it stops
                        // at 27 characters, longer than sqllen.
                        while (tempStr.Length > 19 && tempStr.Length > sqllen)
                        {
                            if (tempStr[tempStr.Length - 1] != '0' && tempStr.Length != 20)
                                break;
                            tempStr = tempStr.Substring(0, tempStr.Length - 1);
                        }
                        return tempStr;
                    }
                }
                else if ((connection.dbmsType == DBMSType.DBMS_Oracle && sqllen < 19 && sqllen >= 9 && forceString) || sqllen == 10 || hasTimePart)
                {
                    // Return a date
                    switch (IXLETEC.FormatDate)
                    {
                        // A datedelim of ' ' means no delimiter was chosen, so each case falls
                        // back to its fixed default. A FormatDate with no case here continues to
                        // the checks below.
                        case '1':   // US
                            if (IXLETEC.datedelim != ' ')
                                return dt.ToString("MM'" + IXLETEC.datedelim + "'dd'" + IXLETEC.datedelim + "'yyyy");
                            return dt.ToString("MM'/'dd'/'yyyy");
                        case '2':   // EUR
                            if (IXLETEC.datedelim != ' ')
                                return dt.ToString("dd'" + IXLETEC.datedelim + "'MM'" + IXLETEC.datedelim + "'yyyy");
                            return dt.ToString("dd'.'MM'.'yyyy");
                        case '3':   // ISO
                        case '4':   // JIS
                        case '6':   // LOCAL
                            if (IXLETEC.datedelim != ' ')
                                return dt.ToString("yyyy'" + IXLETEC.datedelim + "'MM'" + IXLETEC.datedelim + "'dd");
                            return dt.ToString("yyyy'-'MM'-'dd");
                        case '5':   // connection date format
                            // For '5', a forced value uses dateFormat when set; otherwise an
                            // OracleDate is created from the provider assembly under oraclePrefix
                            // + "Types.OracleDate". An unforced value returns DateTime.ToString in
                            // the current culture.
                            if (forceString)
                            {
                                if (connection.dateFormat != null)
                                    value = ((DateTime)value).ToString(connection.dateFormat);
                                else
                                    value = Activator.CreateInstance(connection.dbConnection.GetType().Assembly.GetType(connection.oraclePrefix + "Types.OracleDate"), value);
                            }
                            return value.ToString();

                    }
                }
                else if ((connection.dbmsType == DBMSType.DBMS_Oracle && sqllen <= 8 && forceString) || sqllen == 8)
                {
                    // '1' gives a 12-hour clock with an AM/PM designator and no seconds; the
                    // others give 24-hour time with seconds. The default delimiter is '.' for '2'
                    // and '6' and ':' for '3' and '4'.
                    switch (IXLETEC.FormatTime)
                    {
                        case '1':   // USA	hh:mm AM/PM
                            if (IXLETEC.timedelim != ' ')
                                return dt.ToString("hh'" + IXLETEC.timedelim + "'mm' 'tt");
                            return dt.ToString("hh':'mm' 'tt");
                        case '2':   // EUR	hh.mm.ss
                            if (IXLETEC.timedelim != ' ')
                                return dt.ToString("HH'" + IXLETEC.timedelim + "'mm'" + IXLETEC.timedelim + "'ss");
                            return dt.ToString("HH'.'mm'.'ss");
                        case '3':   // ISO	hh:mm:ss
                        case '4':   // JIS	hh:mm:ss
                            if (IXLETEC.timedelim != ' ')
                                return dt.ToString("HH'" + IXLETEC.timedelim + "'mm'" + IXLETEC.timedelim + "'ss");
                            return dt.ToString("HH':'mm':'ss");
                        case '6':   // LOCAL	HH:mm:ss
                            if (IXLETEC.timedelim != ' ')
                                return dt.ToString("HH'" + IXLETEC.timedelim + "'mm'" + IXLETEC.timedelim + "'ss");
                            return dt.ToString("HH'.'mm'.'ss");
                    }
                }
            }
            if (value is TimeSpan)
            {
                TimeSpan ts = (TimeSpan)value;
                // A TimeSpan is formatted only when sqllen is 8; any other length falls through to
                // its plain ToString.
                if (sqllen == 8)
                {
                    string timestr = ts.ToString();
                    // The time text is put after a fixed date and parsed, so that the DateTime
                    // time format strings below can be used; the formats output no date part.
                    DateTime dt = Convert.ToDateTime("01/01/2010 " + timestr);
                    switch (IXLETEC.FormatTime)
                    {
                        case '1':   // USA	hh:mm AM/PM
                            if (IXLETEC.timedelim != ' ')
                                return dt.ToString("hh'" + IXLETEC.timedelim + "'mm' 'tt");
                            return dt.ToString("hh':'mm' 'tt");
                        case '2':   // EUR	hh.mm.ss
                            if (IXLETEC.timedelim != ' ')
                                return dt.ToString("HH'" + IXLETEC.timedelim + "'mm'" + IXLETEC.timedelim + "'ss");
                            return dt.ToString("HH'.'mm'.'ss");
                        case '3':   // ISO	hh:mm:ss
                        case '4':   // JIS	hh:mm:ss
                            if (IXLETEC.timedelim != ' ')
                                return dt.ToString("HH'" + IXLETEC.timedelim + "'mm'" + IXLETEC.timedelim + "'ss");
                            return dt.ToString("HH':'mm':'ss");
                        case '6':   // LOCAL	HH:mm:ss
                            if (IXLETEC.timedelim != ' ')
                                return dt.ToString("HH'" + IXLETEC.timedelim + "'mm'" + IXLETEC.timedelim + "'ss");
                            return dt.ToString("HH'.'mm'.'ss");
                    }
                }
            }
            if (value is DateTimeOffset)
            {
                DateTimeOffset dto = (DateTimeOffset)value;
                // The text is date and time, a point, seven fraction digits, a literal "00 " and
                // the K offset such as +05:30: 36 characters, matching the length Describe gives.
                return dto.ToString("yyyy'-'MM'-'dd'" + IXLETEC.tstampsep + "'HH':'mm':'ss'.'fffffff'00 'K");
            }
            // Strings and null pass through unchanged; every other type, such as decimal or int,
            // returns its ToString.
            if (value is string || value == null)
                return value;
            return value.ToString();
        }

        /// <summary>
        /// returns an object which is implicitly cast into specific data types by the runtime
        /// </summary>
        /// <param name="sqlvar_index"></param>
        /// <returns></returns>
        public object GetObject(short sqlvar_index)
        {
            // Unlike the other getters, isOracleReturning is checked before statType here, so it
            // takes priority for every statement type.
            if (isOracleReturning)
            {
                return ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
            }
            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    // When lastCall is 26 the parameter value is returned as is, without any
                    // conversion.
                    if (IXLETEC.lastCall == 26)
                    {
                        return ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    if (StatementDataSet == null)
                        return DataReader.GetValue(sqlvar_index);
                    else
                        return StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                case StatementType.dynamicQuery:
                case StatementType.staticQuery:
                case StatementType.plsql:
                    // For query types the reader is used only in the mainframe dialect for a
                    // singleton with an open reader; in every other case the parameter at this
                    // index supplies the value.
                    if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton == true && DataReader != null)
                        return DataReader.GetValue(sqlvar_index);
                    else
                        return ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
            }
            // All other statement types read from the reader, or from the DataSet row at
            // CurrentRow.
            if (StatementDataSet == null)
                return DataReader.GetValue(sqlvar_index);
            else
                return StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
        }

        /// <summary>
        /// returns a boolean value held in <paramref name="sqlvar_index"/>
        /// </summary>
        /// <param name="sqlvar_index"></param>
        /// <returns></returns>
        public bool GetBoolean(short sqlvar_index)
        {
            object value;
            // Same source selection as GetObject, except that isOracleReturning is consulted only
            // for statement types outside the listed cases.
            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
                case StatementType.dynamicQuery:
                case StatementType.staticQuery:
                case StatementType.plsql:
                    if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton == true && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];

                    }
                    break;
            }
            // Non-bool values go through bool.Parse, which accepts only "True" or "False" in any
            // case; text such as "1" throws, and badData is not used here.
            if (value is bool)
                return (bool)value;
            return bool.Parse(value.ToString());
        }

        /// <summary>
        /// returns a signed byte value held in <paramref name="sqlvar_index"/>
        /// </summary>
        /// <param name="sqlvar_index"></param>
        /// <returns></returns>
        public sbyte GetTiny(short sqlvar_index)
        {
            object value;
            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
                case StatementType.dynamicQuery:
                case StatementType.staticQuery:
                case StatementType.plsql:
                    if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton == true && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }
            // Same source selection as GetBoolean.
            if (value is sbyte)
            {
                return (sbyte)value;
            }
            if (value is byte)
            {
                byte u = (byte)value;
                // A byte is read as two's complement: 127 stays 127, while 200 becomes 200 - 256 =
                // -56.
                return (sbyte)((u < 128) ? u : (u - 256));
            }
            if (value is bool)
                return Convert.ToSByte((bool)value);
            // Any other value must parse as text within -128 to 127; otherwise the parse throws,
            // as badData is not used in this getter.
            return sbyte.Parse(value.ToString());
        }

        /// <summary>
        /// returns a signed 16 bit integer value held in <paramref name="sqlvar_index"/>
        /// </summary>
        /// <param name="sqlvar_index"></param>
        /// <returns></returns>
        public short GetSmall(short sqlvar_index)
        {
            // badData is reset on entry and set only when the final parse fails.
            badData = false;
            object value;
            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
                case StatementType.dynamicQuery:
                case StatementType.staticQuery:
                case StatementType.plsql:
                    if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton == true && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                        {
                            try
                            {
                                // The typed reader call is tried first; any exception, such as a
                                // column of another type, falls back to GetValue and the
                                // conversions below.
                                return DataReader.GetInt16(sqlvar_index);
                            }
                            catch (Exception)
                            {
                                value = DataReader.GetValue(sqlvar_index);
                            }
                        }
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }
            // A short is returned directly and a bool becomes 1 or 0; anything else is parsed from
            // its text.
            if (value is short)
                return (short)value;
            if (value is bool)
                return Convert.ToInt16((bool)value);
            try
            {
                // short.Parse uses integer style, so "12.5", "40000" or non-numeric text fails,
                // and the method returns 0 with badData set.
                return short.Parse(value.ToString());
            }
            catch (Exception)
            {
                badData = true;
                return 0;
            }
        }

        /// <summary>
        /// returns a signed 32 bit integer held in <paramref name="sqlvar_index"/>
        /// </summary>
        /// <param name="sqlvar_index"></param>
        /// <returns></returns>
        public int GetInt(short sqlvar_index)
        {
            badData = false;
            object value;
            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
                case StatementType.dynamicQuery:
                case StatementType.staticQuery:
                case StatementType.plsql:
                    if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton == true && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                        {
                            try
                            {
                                // The typed GetInt32 is tried first; on any exception the untyped
                                // value is converted below.
                                return DataReader.GetInt32(sqlvar_index);
                            }
                            catch (Exception)
                            {
                                value = DataReader.GetValue(sqlvar_index);
                            }
                        }
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }
            // Unlike GetSmall there is no bool case, so a bool's text "True" fails the parse and
            // yields 0 with badData set.
            if (value is int)
                return (int)value;
            try
            {
                // NumberStyles.Number allows thousands separators and a decimal point in the
                // current culture: "1,234" gives 1234 and "12.0" gives 12, while "12.5" fails,
                // returning 0 with badData set.
                return int.Parse(value.ToString(), System.Globalization.NumberStyles.Number);
            }
            catch (Exception)
            {
                badData = true;
                return 0;
            }
        }

        /// <summary>
        /// returns a signed 64 bit integer held in <paramref name="sqlvar_index"/>
        /// </summary>
        /// <param name="sqlvar_index"></param>
        /// <returns></returns>
        public long GetBigint(short sqlvar_index)
        {
            badData = false;
            object value;
            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
                case StatementType.dynamicQuery:
                case StatementType.staticQuery:
                case StatementType.plsql:
                    if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton == true && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else
                    {
                        if (StatementDataSet == null)
                        {
                            try
                            {
                                // The typed GetInt64 is tried first; on any exception the untyped
                                // value is converted below.
                                return DataReader.GetInt64(sqlvar_index);
                            }
                            catch (Exception)
                            {
                                value = DataReader.GetValue(sqlvar_index);
                            }
                        }
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }
            // Only a long is returned directly, so an int or short value is converted through its
            // text.
            if (value is long)
                return (long)value;
            try
            {
                // long.Parse uses integer style here, so unlike GetInt, "1,234" fails and returns
                // 0 with badData set, as does any bool value.
                return long.Parse(value.ToString());
            }
            catch (Exception)
            {
                badData = true;
                return 0;
            }
        }
    }
}
