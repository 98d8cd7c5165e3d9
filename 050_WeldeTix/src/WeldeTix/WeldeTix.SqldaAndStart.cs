/*
 * Translates between the caller's SQL descriptor areas (SQLDA) and ADO.NET result and parameter
 * data. It also prepares per-program state before each embedded SQL call. adoastrt is called
 * first: it resets per-statement fields, sets the pointer size (which fixes the SQLDA entry
 * layout), and loads per-program options into shared instance fields. adoasets then builds the
 * statement text in Sb. adoauset and adoausda size the internal input and output descriptor areas.
 * adoaufet either writes described column metadata into the SQLDA or copies fetched values and
 * null indicators back into it. The 16-byte header and fixed-size entries, whose size depends on
 * use64BitCOBOLPointers, determine every offset written here.
 */
using System;
using System.Data;
using System.Text;
using QuabeVex.COBOL.Program;

namespace WeldeTix
{
    public partial class WeldeTix
    {
        /// <summary>
        /// Put SQLNAME : 16 bit string length
        /// </summary>
        public void putSQLNAME_LENGTH(Reference sqlda, Int16 i, UInt16 val)
        {
            // Each SQLVAR entry follows the 16-byte header and takes 56 bytes with 64-bit pointers
            // or 44 with 32-bit ones, and the name length sits 24 or 12 bytes into the entry. For
            // entry 2 that is byte 16+112+24=152 in 64-bit mode, or 16+88+12=116 in 32-bit mode.
            if (use64BitCOBOLPointers)
                sqlda.Put2Comp5(16 + i * 56 + 24, val);
            else
                sqlda.Put2Comp5(16 + i * 44 + 12, val);
            return;
        }

        /// <summary>
        /// Put SQLNAME_DATA: max 30 byte string
        /// </summary>
        public void putSQLNAME_DATA(Reference sqlda, Int16 i, string val)
        {
            // The name text starts 2 bytes after the name length (offset 26 or 14 in the entry),
            // and exactly 30 bytes are written, so callers pass a name already padded or cut to
            // 30.
            if (use64BitCOBOLPointers)
            {
                sqlda.PutString(16 + i * 56 + 26, val, 30, runUnit);
                if (isEBCDIC)
                {
                    // The Reference addresses the same 30 bytes just written, using an absolute
                    // index (sqlda.Index plus offset), so the EBCDIC conversion happens in place
                    // inside the caller's SQLDA.
                    Reference bufRef = new Reference(sqlda.Bytes, sqlda.Index + 16 + i * 56 + 26, 30);
                    oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, 30u, bufRef);
                }
            }
            else
            {
                sqlda.PutString(16 + i * 44 + 14, val, 30, runUnit);
                if (isEBCDIC)
                {
                    Reference bufRef = new Reference(sqlda.Bytes, sqlda.Index + 16 + i * 44 + 14, 30);
                    oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, 30u, bufRef);
                }
            }
            return;
        }

        /// <summary>
        /// Set up an SQLDA for ADO Parameters
        /// </summary>
        // Modified to support 64-bit pointer arithmetic
        public void adoauset(Int16 input_sqlda_id,
                             Reference sqlda,
                             ref UInt16 spare)
        {
            // SQLD is the count of entries in use and SQLN the count allocated; a negative value
            // in either is recorded as an SQL error.
            Int16 sqld = getSQLD(sqlda);
            Int16 sqln = getSQLN(sqlda);
            if (sqld < 0 || sqln < 0)
                errorHandler.setSQLError(-19822, "IM001", "IDS_SQL_MSG_E822");

            // The internal input area is allocated with exactly sqld entries before any entry is
            // filled; adoasetvpgmref relies on that allocation for each index 0..sqld-1.
            sqlaaloc(input_sqlda_id, sqld, -1, session_id);
            for (Int16 i = 0; i < sqld; i++)
            {
                SQLDA.SQLTYPE type = (SQLDA.SQLTYPE)getSQLTYPE(sqlda, i);
                Int16 len = getSQLLEN(sqlda, i);
                Reference sqldata = getSQLDATA(sqlda, i);
                Reference sqlind = getSQLIND(sqlda, i);

                Int16 isn;
                // An odd SQLTYPE marks a column that carries a null indicator, and the indicator
                // is read only when an indicator address is also present; in any other case the
                // value is passed as not null (0).
                if (((int)type & 1) == 1 && sqlind.Bytes != null)
                {
                    isn = (Int16)sqlind.Get2Comp5();
                }
                else
                {
                    isn = 0;
                }
                // Each host variable's type, length, data address and indicator value go to the
                // internal input area under the same index they have in the caller's SQLDA.
                adoasetvpgmref(input_sqlda_id, i, (Int16)type, len, sqldata, isn, 1);
            }
        }
        /// <summary>
        /// Set up an SQLDA for ADO output/resultset
        /// </summary>
        // Modified to support 64-bit pointer arithmetic
        public void adoausda(Int16 output_sqlda_id,
                             Reference sqlda,
                             ref UInt16 spare)
        {
            // Performs the same SQLD/SQLN check as adoauset but, unlike it, only sizes the
            // internal output area to sqld entries and registers no host variables.
            Int16 sqld = getSQLD(sqlda);
            Int16 sqln = getSQLN(sqlda);
            if (sqld < 0 || sqln < 0)
                errorHandler.setSQLError(-19822, "IM001", "IDS_SQL_MSG_E822");

            sqlaaloc(output_sqlda_id, sqld, -1, session_id);
        }

        /// <summary>
        /// Returns a type name more specific than a System.* CLR name when the schema row allows
        /// it. The order of tries is DataTypeName, then DataType, then ProviderType. Each lookup is
        /// guarded by its own empty catch, so a missing column or failed cast leaves the best name
        /// found so far, which may be empty or still a System.* name. dc is expected to be the
        /// ProviderType column of the schema table.
        /// </summary>
        internal string refineTypeName(DataRow dr, DataColumn dc)
        {
            // tname starts empty, so the first test always holds and DataTypeName is always tried
            // first.
            string tname = "";

            // detemine "logical" typename given
            // the DataTypeName - this permits backend subdivision
            // think PowerGeneration Catalogs

            if (tname.Length == 0)
                try { tname = dr["DataTypeName"].ToString(); } catch { }

            // failing this the "apparent" type
            if (tname.Length == 0)
                try { tname = dr["DataType"].ToString(); } catch { }

            // broad issue on SystemDataTypes, eg System.Decimal, so see if apparent type
            // is more concrete return ProvisdeType as Name (a hack people!!)
            if (tname.Length == 0 || tname.StartsWith("System."))
            {
                // Only names still empty or starting with "System." reach the ProviderType path,
                // because those say nothing about the backend column type.
                try
                {
                    Type dtype = dc.DataType;
                    string s = dtype.Name;  // probably unuse

                    object o = dr["ProviderType"];
                    {
                        // An enum-valued ProviderType is turned into its member name. Otherwise
                        // the name comes from a numeric code table, and only DB2 has one here. For
                        // other backends, and for DB2 codes 15, 16, 17, 22 or codes not listed,
                        // tname keeps its System.* or empty value.
                        if (o.GetType().IsEnum)
                        {
                            tname = Enum.GetName(dtype, o);
                        }
                        else
                        {
                            // Type provider and db specific
                            switch (currentConnection.dbmsType)
                            {
                                case DBMSType.DBMS_DB2:
                                    switch ((int)o)
                                    {
                                        case 9:
                                            tname = "date";
                                            break;
                                        case 10:
                                            tname = "time";
                                            break;
                                        case 11:
                                            tname = "timestamp";
                                            break;
                                        case 12:
                                            tname = "char";
                                            break;
                                        case 13:
                                            tname = "varchar";
                                            break;
                                        case 14:
                                            tname = "longvarchar";
                                            break;
                                        case 15:
                                            break;
                                        case 16:
                                            break;
                                        case 17:
                                            break;
                                        case 18:
                                            tname = "graphic";
                                            break;
                                        case 19:
                                            tname = "vargraphic";
                                            break;
                                        case 20:
                                            tname = "longvargraphic";
                                            break;
                                        case 21:
                                            tname = "clob";
                                            break;
                                        case 22:
                                            break;
                                        case 23:
                                            tname = "dbclob";
                                            break;
                                        case 1006:
                                            tname = "nchar";
                                            break;
                                        case 1007:
                                            tname = "nvarchar";
                                            break;
                                        default: break;
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch { }
            }

            // Callers call ToLower on this result, so it is a string even after every lookup
            // failed.
            return tname;
        }

        /// <summary>
        /// Writes the caption and then each byte of data as two uppercase hex digits, with no
        /// separators; for example, bytes 0x4F 0x0A print as "4F0A".
        /// </summary>
        public void dump(string Caption, Reference data)
        {
            string hex = "0123456789ABCDEF";

            Console.Write(Caption);
            Console.Write(": ");
            for (int i = 0; i < data.Length; i++)
            {
                // The high nibble is printed before the low one, which keeps the byte order
                // readable.
                Console.Write(hex[(data.Bytes[data.Index + i] >> 4) & 0x0F]);
                Console.Write(hex[(data.Bytes[data.Index + i]) & 0x0F]);
            }
            Console.WriteLine();
        }
        /// <summary>
        /// Set up an SQLDA
        /// </summary>
        public void adoaufet(Int16 output_sqlda_id,
                                     Reference sqlda,
                                     ref UInt16 spare)
        {
            // Nothing is written into the SQLDA after a failed call (negative SQLCode) or an
            // end-of-data condition.
            if (SQLCode == SQLCode_h.SQLNODATA || SQLCode < 0)
                return;

            Int16 sqld = getSQLD(sqlda);
            Int16 sqln = getSQLN(sqlda);

            // After PREPARE or DESCRIBE this method acts as the describe step: it fills SQLD, then
            // each SQLVAR's type, length and name from the prepared statement's result-set schema
            // table, and returns without copying any data.
            if (lastCall == WeldeTix.SQLA_PREPARE || lastCall == WeldeTix.SQLA_DESCRIBE)
            {
                // A describe with no prepared statement is reported as SQLSTATE 24000.
                if (statementForData == null)
                {
                    errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_E514");
                    return;
                }
                // A statement with no result-set schema, such as a non-query, is described as
                // having zero columns.
                if (statementForData.resultSetMetadata == null)
                {
                    putSQLD(sqlda, 0);
                    return;
                }

                // SQLD is set to the full column count even when SQLN is smaller; only the first
                // SQLN entries are filled, so a caller can compare SQLD with SQLN and retry with a
                // larger SQLDA.
                int n = statementForData.resultSetMetadata.Rows.Count;
                putSQLD(sqlda, (UInt16)n);

                short i = 0;
                foreach (DataRow dr in statementForData.resultSetMetadata.Rows)
                {
                    if (i >= sqln)
                        break;

                    string colName = dr["ColumnName"].ToString();
                    string tname = null;
                    UInt16 sqltype = 0;
                    // Defaults before the schema is read: length 32000 and nullable, used whenever
                    // the matching schema column is missing or cannot be cast.
                    UInt16 sqllen = 32000;
                    bool isnull = true;

                    if (colName == null)
                        colName = "";

                    // The stored name length is capped at 30 because the name field in each SQLVAR
                    // holds only 30 bytes.
                    UInt16 namelen = (UInt16)System.Math.Min(colName.Length, 30);

                    try
                    { tname = dr["DataType"].ToString(); }
                    catch
                    { //no datatype and this screws things, coz drivers returns count of extra rows that should be 
                      // columns for certain PROCEDURE joy (DB2 typically) 
                        tname = "Unknown";
                    }

                    try
                    {
                        // ColumnSize rules: zero or negative (typical for long text or binary)
                        // becomes 0xffff. A value of 32000 or more leaves sqllen at its initial
                        // 32000. Anything else is used as is, for example 50 becomes 50. A failed
                        // cast keeps 32000.
                        int l = (int)dr["ColumnSize"];

                        if (l <= 0) // <0 for text/blob, 0 could
                            sqllen = 0xffff; // -1 needed for long fields; that's a first!!
                        else if (l > 32000)
                            l = 32000;
                        else
                            sqllen = (UInt16)l;
                    }
                    catch { }

                    // If AllowDBNull is absent or not a bool, the column stays marked nullable.
                    try
                    { isnull = (bool)dr["AllowDBNull"]; }
                    catch (Exception eee)
                    {
                        string debug_msg = eee.Message;
                    }

                    // Oracle numeric columns are all described as NUMBER
                    if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                    {
                        // On Oracle every numeric CLR type is renamed "number", so the Boolean,
                        // integer, Decimal, Single and Double cases below are not reached for
                        // Oracle; those columns take the precision/scale encoding of the "number"
                        // case instead.
                        switch (tname)
                        {
                            case "System.Boolean":
                            case "System.Byte":
                            case "System.SByte":
                            case "System.Int16":
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Decimal":
                            case "System.Single":
                            case "System.Double":
                                tname = "number";
                                break;
                        }
                    }

                    // Maps the CLR type name to an SQL type code and length. Several cases refine
                    // further with refineTypeName and the ColumnSize-derived sqllen, and names not
                    // listed end in the default case.
                    switch (tname)
                    {
                        case "System.Boolean":
                            sqltype = 502;
                            sqllen = 1;
                            break;
                        case "System.Byte":
                        case "System.SByte":
                            sqltype = 500;
                            sqllen = 3;
                            break;
                        case "System.Int16":
                            sqltype = 500;
                            sqllen = 5;
                            break;
                        case "System.Int32":
                            sqltype = 496;
                            sqllen = 10;
                            break;
                        case "System.Int64":
                            sqltype = 492;
                            sqllen = 20;
                            break;
                        case "System.Decimal":
                            // For Decimals need to check GetDecimalsSupported
                            sqltype = WeldeTix.SQLA_LOCAL_CALL_BEGIN;
                            // The refined name tells a money type apart from a plain decimal,
                            // because both come through as System.Decimal.
                            tname = refineTypeName(dr, statementForData.resultSetMetadata.Columns["ProviderType"]);

                            // HACK: Don't have SQL Server Money Types,
                            //       so assign precision 19 scale 4 (money) or precision 10 scale 4 (smallmoney).
                            if (string.Equals(tname.ToLower(), "money", StringComparison.Ordinal))
                                sqllen = 0x0413;
                            else if (string.Equals(tname.ToLower(), "smallmoney", StringComparison.Ordinal))
                                sqllen = 0x040A;
                            else
                            {
                                Int16 l;
                                Int16 r;

                                // An unboxing cast needs the exact boxed type, so on Postgres
                                // precision and scale are unboxed as int and then narrowed, while
                                // other providers are unboxed straight to Int16.
                                if (currentConnection.dbmsType == DBMSType.DBMS_Postgres)
                                {
                                    l = (Int16)(int)dr["NumericPrecision"];
                                    r = (Int16)(int)dr["NumericScale"];
                                }
                                else
                                {
                                    l = (Int16)dr["NumericPrecision"];
                                    r = (Int16)dr["NumericScale"];
                                }

                                // Decimal lengths pack scale into the high byte and precision into
                                // the low byte; precision 15 and scale 2 give (2<<8)|15 = 0x020F.
                                // The money constants above follow the same layout (0x0413 is
                                // scale 4, precision 19).
                                sqllen = (UInt16)((r & 0xff) << 8 | (l & 0xff));
                            }

                            break;
                        case "number":          // Used for System.(Boolean,Byte, SByte, Int16, Int32, Int64, Decimal) HERE
                            sqltype = WeldeTix.SQLA_LOCAL_CALL_BEGIN;

                            // Oracle NUMBER columns use the same scale-high, precision-low
                            // packing, reading both values directly as Int16.
                            Int16 ll = (Int16)dr["NumericPrecision"];
                            sqllen = (UInt16)

                                     (((((Int16)dr["NumericScale"]) & 0xff) << 8) | (ll & 0xff));

                            break;
                        case "System.Single":      // Not tested
                            sqltype = WeldeTix.SQLA_ORACLE_CLOSE;
                            sqllen = 7;
                            break;
                        case "System.Double":      // Not tested
                            sqltype = WeldeTix.SQLA_ORACLE_FREE;
                            sqllen = 15;
                            break;
                        case "System.Char":
                        case "System.String":
                            sqltype = 452;
                            // sqltype is first set to the fixed-length character code, so a
                            // refined name with no match only reaches the length-based default
                            // below.
                            tname = refineTypeName(dr, statementForData.resultSetMetadata.Columns["ProviderType"]);
                            switch (tname.ToLower())
                            {
                                case "char":
                                    sqltype = 452;           // Done
                                    break;

                                case "varchar":
                                case "varchar2": // Oracle
                                    // Varchar columns up to 32767 bytes are fixed or varying
                                    // character depending on describeVarchar. Longer ones,
                                    // including 0xffff from a non-positive ColumnSize, become the
                                    // long type with length 0xffff: ColumnSize -1 gives 65535,
                                    // which exceeds 32767 and so selects 408.
                                    if (sqllen <= 32767)
                                    {
                                        if (describeVarchar)
                                            sqltype = SQLA_SET_CURRENTPACKAGEPATH;
                                        else
                                            sqltype = 452;
                                    }
                                    else
                                    {
                                        sqltype = 408;
                                        sqllen = 0xffff;
                                    }
                            break;

                        case "text":    // Done
                                case "clob":
                            sqltype = 408;
                            sqllen = 0xffff;
                            break;
                        case "nchar":
                                    sqltype = 1080; // Done
                            break;
                                case "graphic":         // No SQL Server equivalent
                                    sqltype = 468;
                            break;
                                case "vargraphic":        // NO SQL Server equivalent
                                    sqltype = 464;
                            break;
                                case "longvargraphic":    // NO SQL Server equivalent
                                    sqltype = 472;
                            break;

                                case "nclob":
                                case "dbclob":
                                case "ntext":
                                case "nvarchar":
                                case "nvarchar2":   // Oracle
                                case "xml":         // NO SQL Server equivalent
                                    // The national and XML names follow the same 32767 split,
                                    // switching to the long national type with length 0xffff above
                                    // it.
                                    if (sqllen <= 32767)
                                        sqltype = 1090;
                                    else
                                    {
                                        sqltype = 1100;
                                        sqllen = 0xffff;
                                    }
                            break;

                        // Unrecognised character names are chosen by length alone. Up to 16 bytes
                        // is fixed character, up to 32767 depends on describeVarchar, and anything
                        // longer is the long type with its length left as computed.
                        default:   // used for for System.Char, System.String  hits HERE
                                    if (sqllen <= 16)
                                        sqltype = 452;
                                    else if (sqllen <= 32767)
                                    {
                                        if (describeVarchar)
                                            sqltype = SQLA_SET_CURRENTPACKAGEPATH;
                                        else
                                            sqltype = 452;
                            }
                            else
                            {
                                sqltype = 408;
                            }
                                     break;
                            }
                    break;

                        // GUIDs get a type code but keep the length taken from ColumnSize.
                        case "System.Guid":
                            sqltype = 444;
                            break;

                        case "System.Byte[]":
                            // Binary columns use the refined name: fixed-length binary names keep
                            // their length, and the variable and large names are split at 32767
                            // like character data.
                            tname = refineTypeName(dr, statementForData.resultSetMetadata.Columns["ProviderType"]);
                            switch (tname.ToLower())
                            {
                                case "raw":
                                case "binary":
                                case "timestamp":       // SQL Server <Uh!!!
                                    sqltype = 444;
                                    break;

                                case "blob":            // SQL Server only
                                case "image":           // SQL Server only
                                case "longraw":         // Oracle only
                                case "varbinary":
                                    if (sqllen <= 32767)
                                        sqltype = 446;
                                    else
                                    {
                                        sqltype = 404;
                                        sqllen = 0xffff;
                            }
                            break;

                        default:
                                    if (sqllen <= 32767)
                                        sqltype = 446;
                                    else
                                        sqltype = 404;

                                    break;
                            }
                            break;

                        // v5.0 new C# CLR types
                        case "Microsoft.SqlServer.Types.SqlHierarchyId":   // HierarchyID
                            // The CLR hierarchy type is treated as binary, split by length at
                            // 32767 without changing sqllen.
                            if (sqllen <= 32767)
                                sqltype = 446;
                        else
                                sqltype = 404;
                        break;

                        // describeDTchar chooses between two type codes for date and time columns,
                        // and lengths are fixed: 10 for a date, 8 for a time.
                        case "System.Date":
                            if (describeDTchar)
                            {
                                sqltype = 384;
                                sqllen = 10;
                            }
                            else
                            {
                                sqltype = 386;
                                sqllen = 10;
                            }
                            break;

                        case "System.Time":
                            if (describeDTchar)
                            {
                                sqltype = 388;
                                sqllen = 8;
                            }
                            else
                            {
                                sqltype = 390;
                            sqllen = 8;
                            }
                            break;

                        // Fall through here for date and datetime etc
                        case "System.DateTime":             // Done
                        case "System.TimeSpan":             // Done
                            // Oracle skips refinement and relies only on the length rules after
                            // this block, with sqltype still 0 at that point.
                            if (currentConnection.dbmsType != DBMSType.DBMS_Oracle)
                            {
                                string ddd = refineTypeName(dr, statementForData.resultSetMetadata.Columns["ProviderType"]);
                                switch (ddd.ToLower())
                                {
                                    case "date":            // Only needed for ADO.NET DataType
                                        if (describeDTchar)
                                        {
                                            sqltype = 384;
                                            sqllen = 10;
                                        }
                                        else
                                        {
                                            sqltype = 386;
                                            sqllen = 10;
                                        }
                                    break;

                                case "time":            // Only needed for ADO.NET DataType
                                        if (describeDTchar)
                                        {
                                            sqltype = 388;
                                            sqllen = 8;
                                        }
                                        else
                                        {
                                            sqltype = 390;
                                    sqllen = 8;
                                        }
                                    break;

                                case "smalldatetime":
                                case "datetime":
                                case "datetime2":
                                case "timestamp":
                                        if (describeDTchar)
                                        {
                                            sqltype = 392;
                                            sqllen = 26;
                                        }
                                        else
                                        {
                                            sqltype = 394;
                                    sqllen = 27;
                                        }
                                    break;
                                }
                    }

                            // Whatever the refined name, this block sets the final type. A length
                            // of 10, or 4 on Postgres, is treated as a date; anything else but a
                            // time (388 or 390) as a timestamp.
                            if (sqllen == 10 || currentConnection.dbmsType == DBMSType.DBMS_Postgres && sqllen == 4)
                            {
                                // The final date check overrides any refined choice. For example,
                                // a SQL Server datetime with ColumnSize 23 is refined to 394/27,
                                // fails the length-10 test, is not a time code, and so ends as
                                // 394/27 again. A refined time of 390/8 is kept as it is.
                                if (describeDTchar)
                                {
                                    sqltype = 384;
                                    sqllen = 10;
                                }
                                else
                                {
                                    sqltype = 386;
                                    sqllen = 10;
                                }
                            }
                            else if (sqltype != 388 && sqltype != 390)
                            {
                                if (describeDTchar)
                                {
                                    sqltype = 392;
                                    sqllen = 26;
                                }
                                else
                                {
                                    sqltype = 394;
                                sqllen = 27;
                                }
                            }
                            break;

                        // Offset date-times have a fixed length of 34 whichever code
                        // describeDTchar selects.
                        case "System.DateTimeOffset":           // Done
                            if (describeDTchar)
                                sqltype = 396;
                            else
                                sqltype = 398;

                            sqllen = 34;
                            break;

                        default:
                            // Any CLR type not matched above is described with the code 9999.
                            sqltype = 9999;
                            break;
                    }
                    // Adding 1 makes the code odd, which is the nullable marker that adoauset and
                    // the fetch loop below test with (type & 1).
                    if (isnull)
                        sqltype++;

                    putSQLTYPE(sqlda, i, sqltype);
                    putSQLLEN(sqlda, i, sqllen);
                    // The stored length is the untruncated name length capped at 30, while the
                    // data written below is always 30 bytes, space-padded or cut.
                    putSQLNAME_LENGTH(sqlda, i, namelen);
                    colName = colName.PadRight(30).Substring(0, 30);
                    putSQLNAME_DATA(sqlda, i, colName);
                    i++;
                }
                return;
            }

            // Fetch path: the caller's SQLDA already holds types, lengths and addresses, and each
            // entry receives one column of the current row.
            if (sqld < 0 || sqln < 0)
                errorHandler.setSQLError(-19822, "IM001", "IDS_SQL_MSG_E822");

            for (Int16 i = 0; i < sqld; i++)
            {
                SQLDA.SQLTYPE type = (SQLDA.SQLTYPE)getSQLTYPE(sqlda, i);
                Int16 len = getSQLLEN(sqlda, i);
                Reference sqldata = getSQLDATA(sqlda, i);
                Reference sqlind = getSQLIND(sqlda, i);

                Int16 isn = 0;
                // The value is copied into the caller's buffer using the type and length the
                // caller put in its SQLDA, so the caller may set them differently from what
                // describe returned; the null indicator comes back through isn.
                adoagetvpgmref(output_sqlda_id, i, (Int16)type, (Int32)len, sqldata, ref isn, 1);
                // The indicator is written only for odd (nullable) types with an indicator
                // address, which matches the rule adoauset uses when reading.
                if (((int)type & 1) == 1)
                {
                    if (sqlind.Bytes != null)
                        sqlind.Put2Comp5((UInt16)isn);
                }
            }

            return;
        }

        /// <summary>
        /// Copy the sql statements to the final array... removing control charcters swhichg are 0
        /// Modified as support multi-byte character search as ADO lib used UTF-16
        /// this call is a quick hack
        /// </summary>
        public void adoasets(string sqltext)
        {
            // Appends sqltext to Sb, so text from several calls accumulates until adoastrt
            // replaces Sb with a new builder. Copying stops at the first NUL character outside a
            // quoted literal, and trailing whitespace is trimmed at the end.
            int i = 0;
            while (i < sqltext.Length)
            {
                char c = sqltext[i];
                if (c != 0) //control character terminates string
                {
                    if (c == '\'')
                    {
                        // A quote followed directly by NUL characters is rewritten as a hex
                        // literal. Each NUL becomes "00" and the closing quote is dropped, so
                        // quote, NUL, NUL, quote yields "0x0000".
                        if (sqltext[i+1] == 0)
                        {
                            i++;
                            Sb.Append('0');
                            Sb.Append('x');
                            while (i < sqltext.Length && sqltext[i] == 0)
                            {
                                i++;
                                Sb.Append('0');
                                Sb.Append('0');
                            }
                            if (i < sqltext.Length && sqltext[i] == '\'')
                            {
                                i++;
                            }
                        }
                        else
                        {
                            // Any other quoted literal is copied whole, including its closing
                            // quote, so a NUL inside it is copied rather than ending the
                            // statement.
                            Sb.Append(sqltext[i++]);
                            while (i < sqltext.Length && sqltext[i] != '\'')
                            {
                                Sb.Append(sqltext[i++]);
                            }
                            if (i < sqltext.Length)
                            {
                                Sb.Append(sqltext[i++]);
                            }
                        }
                    }
                    else
                    {
                        Sb.Append(sqltext[i++]);
                    }
                }
                // Checked after every step, so a NUL at position 0 or right after a literal stops
                // the scan; without it a NUL here would never advance i.
                if (i < sqltext.Length && sqltext[i] == 0)
                {
                    break;
                }
            }
            // A new builder holding the trimmed text replaces Sb, so later appends continue after
            // the trimmed end.
            Sb = new StringBuilder(Sb.ToString().TrimEnd());
        }
        /// <summary>
        /// Collect pid and all the prep options for esqloci.
        /// </summary>
        public void adoastrt(Reference pid,
                             IObjectControl pgInstance,
                             Reference Sqlca)
        {
             // Remember the current class instance/thread

             currentInstance =                   pgInstance;

    // Per-statement state is reset on every call, whether or not the program changes, so nothing
    // from the previous statement's rowset, diagnostics or error count carries over.
    Sb = new System.Text.StringBuilder();
xCallIterationCount = 0;
checkAndClearDiagnostics = true;
rowsetFetched = false;
actualRowsetSize = 0;
isRowsetCursor = false;
stopped = false;
errorCount = 0;
gForceUnprepare = false;
// Check we are  in the right context to get the pointer size
if (pgInstance != null && pgInstance._MF_CONTROL.runUnit  != null)
    use64BitCOBOLPointers = pgInstance._MF_CONTROL.runUnit.GetCurrentProgramPointerSize == 8;
else
    use64BitCOBOLPointers = runUnit.GetCurrentProgramPointerSize == 8;

            String prog;
            // The program name location depends on the leading 2-byte value of the pid block: when
            // it equals 340, the name is 30 bytes at offset 68; otherwise it is 128 bytes at
            // offset 164. The result is trimmed before use as a dictionary key.
            if (pid.Get2Comp5(0) == 340)
            prog = pid.GetString(68, 30, runUnit);
        else
            {
            prog = pid.GetString(164, 128, runUnit);
        }            
            prog = prog.Trim();
            // Program options are reloaded only when the calling program name differs from the
            // previous call, so consecutive calls from one program reuse the settings already in
            // the instance fields.
            if (currentProg != prog)
            {
                currentProg = prog;

                // PID objects are cached by program name, and each program's options are parsed
                // from its pid block only on its first call.
                if (pids.ContainsKey(currentProg)) // Existing PID
                {
                    currentPID = pids[currentProg];
            }
            else
            {
                    currentPID = new PID(pid, runUnit);
                    pids.Add(currentProg, currentPID);
            }
                // The first program seen becomes the master PID, and its values set the
                // session-wide options; later programs do not replace it.
                if (masterPID == null)
            {
                    masterPID = currentPID;
                    // Set current object with initial data
                    inst_autocommit = masterPID.autocommit;
                    esqlversion = masterPID.esqlversion;
                    targetdb = masterPID.targetdb;
                    ansi92 = masterPID.ansi92;
                    nist = masterPID.nist;
                    autocommit = masterPID.autocommit;
                    stmtcache = masterPID.stmtcache;
                    detectDate = masterPID.detectDate;
                    Isolation = masterPID.Isolation;
                    threadIsolate = masterPID.threadIsolate;
                    cursorCaseSensitive = masterPID.cursorCaseSensitive;
                    checksingleton = masterPID.checksingleton;
                    nochecksingleton = masterPID.nochecksingleton;
                    checkdupcursor = masterPID.checkdupcursor;
                    tracelevel = masterPID.tracelevel;
                    ilObjectify = masterPID.ilObjectify;
                    odbcv3 = masterPID.odbcv3;
                    AdoAnsiBinding = masterPID.AdoAnsiBinding;
                    allownull = masterPID.allownull;
                    behavior = masterPID.behavior;
                    upd_concurrency = masterPID.upd_concurrency;
                    defcursor_ro = masterPID.defcursor_ro;
                    pf_upd_cursor = masterPID.pf_upd_cursor;
                    pf_ro_cursor = masterPID.pf_ro_cursor;
                    upd_cursor = masterPID.upd_cursor;
                    ro_cursor = masterPID.ro_cursor;
                    usedbrm = masterPID.usedbrm;
                    dialect = masterPID.dialect;
                    FormatDate = masterPID.FormatDate;
                    FormatTime = masterPID.FormatTime;
                    pidPlanName = masterPID.PidPlanName;
                    pidConToken = masterPID.PidConToken;
                }

                // Cursor behaviour options come from the current program unless its behavior is
                // OLD, in which case the master program's cursor settings apply.
                if (currentPID.behavior != BEHAVIOR.OLD)
                {
                    behavior = currentPID.behavior;
                    upd_concurrency = currentPID.upd_concurrency;
                    defcursor_ro = currentPID.defcursor_ro;
                    pf_upd_cursor = currentPID.pf_upd_cursor;
                    pf_ro_cursor = currentPID.pf_ro_cursor;
                    upd_cursor = currentPID.upd_cursor;
                    ro_cursor = currentPID.ro_cursor;
                }
                else
                {
                    behavior = masterPID.behavior;
                    upd_concurrency = masterPID.upd_concurrency;
                    defcursor_ro = masterPID.defcursor_ro;
                    pf_upd_cursor = masterPID.pf_upd_cursor;
                    pf_ro_cursor = masterPID.pf_ro_cursor;
                    upd_cursor = masterPID.upd_cursor;
                    ro_cursor = masterPID.ro_cursor;
                }

                // These options always follow the current program; some of them are overridden
                // below by connection settings.
                esqlversion = currentPID.esqlversion;
                detectDate = currentPID.detectDate;
                Isolation = currentPID.Isolation;
                usedbrm = currentPID.usedbrm;
                dialect = currentPID.dialect;
                FormatDate = currentPID.FormatDate;
                FormatTime = currentPID.FormatTime;
                pidPlanName = currentPID.PidPlanName;
                pidConToken = currentPID.PidConToken;
                // isEBCDIC, set from the program's CHARSET, decides whether putSQLNAME_DATA
                // converts column names to EBCDIC.
                isEBCDIC = currentPID.CHARSET == 'E';
                isSOLBENOR = currentPID.SOLBENOR;
                datedelim = currentPID.datedelim;
                timedelim = currentPID.timedelim;
                tstampsep = currentPID.tstampsep;
                nestedCLRDebug = currentPID.nestedCLRDebug;
                noRsLocators = currentPID.noRsLocators;
                QualValue = currentPID.QualValue;
                sqlclrtransSetting = currentPID.sqlclrtransSetting;
                spCommitOnReturnSetting = currentPID.spCommitOnReturnSetting;
                sqlclrDisplay = currentPID.sqlclrDisplay;
                checkCallParams = currentPID.checkCallParams;
                smartCursors = currentPID.smartCursors;
                portableUnicode = currentPID.portableUnicode;
                describeVarchar = currentPID.describeVarchar;
                describeDTchar = currentPID.describeDTchar;
                procob = currentPID.procob;
                unsafe_null = currentPID.unsafe_null;
                init_setting = currentPID.init_setting;
                spThrowException = currentPID.spThrowException;
                dontCloseOnCommit = currentPID.dontCloseOnCommit;
                dontCloseOnRB = currentPID.dontCloseOnRB;			// MICLY0127047
                optimizeAdoCursors = currentPID.optimizeAdoCursors;
                picxBinding = currentPID.picxBinding;
                noWhereCurrent = currentPID.noWhereCurrent;
            }

            // When a connection exists, its options override the program ones. A space character
            // (or DetectDateMode.None) means the option is not set on the connection, and the
            // current PID's value is used. An enabled hcossEnabled flag always forces the
            // mainframe dialect.
            if (currentConnection != null)
            {
                if (currentConnection.hcossEnabled == true)
                    dialect = DIALECT.MAINFRAME;
                else
                    dialect = currentPID.dialect;

                if (currentConnection.dateOption != ' ')
                    FormatDate = currentConnection.dateOption;
                else
                    FormatDate = currentPID.FormatDate;
                if (currentConnection.timeOption != ' ')
                    FormatTime = currentConnection.timeOption;
                else
                    FormatTime = currentPID.FormatTime;
                if (currentConnection.detectDateOption != DetectDateMode.None)
                    detectDate = currentConnection.detectDateOption;
                else
                    detectDate = currentPID.detectDate;
                if (currentConnection.dateDelimOption != ' ')
                    datedelim = currentConnection.dateDelimOption;
                else
                    datedelim = currentPID.datedelim;
                if (currentConnection.timeDelimOption != ' ')
                    timedelim = currentConnection.timeDelimOption;
                else
                    timedelim = currentPID.timedelim;
                if (currentConnection.tstampSepOption != ' ')
                    tstampsep = currentConnection.tstampSepOption;
                else
                    tstampsep = currentPID.tstampsep;
            }

            // A transaction scope is used exactly when running inside SQL CLR.
            useTxScope = runningInSqlClr;

            currentObject = 0;
            abortStatement = false;                                         // %1592324
            arrayCount = -1;
            forCount = -1;
            doneForCorrection = false;
            atDBFlag = false;
            statementForData = null;
            // Inside SQL CLR, a missing connection is replaced by the context connection, so
            // statements there can run without an explicit CONNECT.
            if (currentConnection == null && runningInSqlClr)
            {
                currentConnection = CreateContextConnection();

            }
            // The SQL code map is loaded once, because checkSqlMap is cleared after loading, and
            // only for the mainframe dialect or procob. Under SQL CLR it comes from GetTable and
            // the method returns right away; otherwise GetMapFile(procob) loads it.
            if (checkSqlMap)	// Collect the map file
            {
                if (dialect == DIALECT.MAINFRAME || procob)
                {
                    if (runningInSqlClr)
                    {
                        sqlMapCodes = GetTable();
                        checkSqlMap = false;
                        return;
                    }

                    sqlMapCodes = GetMapFile(procob);
                    checkSqlMap = false;
                }
            }
        } // End of adoastrt
    }
}
