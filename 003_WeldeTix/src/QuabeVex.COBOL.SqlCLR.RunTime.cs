/*
 * Moves data between COBOL SQLDA structures held in byte buffers and an ADO-based SQL runtime, as
 * part of the WeldeTix partial class. adoauset and adoausda take the SQLD count from the COBOL
 * structure and allocate the runtime's input or output descriptor set under the given id; adoauset
 * then binds each input variable through adoasetvpgmref. adoaufet has two roles, chosen by
 * lastCall. After a PREPARE or DESCRIBE it writes column type codes, lengths and names from the
 * statement's result-set metadata into the COBOL SQLDA; otherwise it copies the fetched row into
 * the COBOL variables and indicators through adoagetvpgmref. Entry offsets depend on
 * use64BitCOBOLPointers, and names are converted to EBCDIC when isEBCDIC is set. adoasets appends
 * SQL text to the shared Sb builder and rewrites quoted runs of NUL characters as hex literals.
 */
using System;
using System.Text;
using System.Data;
using QuabeVex.COBOL.Program;

#pragma warning disable 0169

namespace WeldeTix
{

    public partial class WeldeTix
    {
        #region ADO Extension Routines
        /// <summary>
        /// Returns the indicator pointer of SQLVAR entry i as a Reference. Entries start 16 bytes
        /// into the SQLDA. With 64-bit pointers they repeat every SQLA_SET_AUTOCOMMIT bytes, and
        /// the indicator is the 8 bytes at +16. With 32-bit pointers they repeat every
        /// SQLA_OPEN_INSENSITIVE bytes, and the indicator is the 4 bytes at +8.
        /// </summary>
        public Reference getSQLIND(Reference sqlda, short i)
        {
            if (use64BitCOBOLPointers)
            {
                // a pointer - 64 bits
                Int64 iptr;
                iptr = (Int64)sqlda.Get8Comp5(16 + SQLA_SET_AUTOCOMMIT * i + 16);
                // A pointer field whose bytes are all 0x20 counts as unset and gives a default
                // Reference. Callers test the result's Bytes for null before reading or writing
                // through it.
                if (iptr == 0x2020202020202020) return default(Reference);
                return QuabeVex.COBOL.Program.Reference.GetReference(iptr, currentInstance);
            }
            else
            {
                // a pointer - 32 bits
                UInt32 iptr;
                iptr = (UInt32)sqlda.Get4Comp5(16 + SQLA_OPEN_INSENSITIVE * i + 8);
                // Same unset test as the 64-bit branch, applied to the 4-byte pointer.
                if (iptr == 0x20202020) return default(Reference);
                return QuabeVex.COBOL.Program.Reference.GetReference(iptr, currentInstance);
            }
        }

        /// <summary>
        /// Writes the 2-byte name length of entry i, using the same entry layout as getSQLIND. The
        /// field is at offset SQLA_EXECUTE in a 64-bit entry, or at +12 in a 32-bit entry.
        /// </summary>
        public void putSQLNAME_LENGTH(Reference sqlda, short i, UInt16 val)
        {
            if (use64BitCOBOLPointers)
            {
                sqlda.Put2Comp5(16 + SQLA_SET_AUTOCOMMIT * i + SQLA_EXECUTE, val);
            }
            else
            {
                sqlda.Put2Comp5(16 + SQLA_OPEN_INSENSITIVE * i + 12, val);
            }
        }

        /// <summary>
        /// Stores val in the fixed SQLA_CONNECT-byte name field of entry i. The field is at offset
        /// SQLA_OPEN in a 64-bit entry, or at +14 in a 32-bit entry. adoaufet pads or cuts the name
        /// to exactly SQLA_CONNECT characters before calling this.
        /// </summary>
        public void putSQLNAME_DATA(Reference sqlda, short i, string val)
        {
            if (use64BitCOBOLPointers)
            {
                sqlda.PutString(16 + SQLA_SET_AUTOCOMMIT * i + SQLA_OPEN, val, SQLA_CONNECT, runUnit);
                // The conversion runs in place over the bytes PutString has just written, so it
                // must come after the write. The Reference covers exactly the name field, so
                // neighbouring fields are not converted.
                if (isEBCDIC)
                {
                    Reference refData = new Reference(sqlda.Bytes, sqlda.Index + (16 + SQLA_SET_AUTOCOMMIT * i + SQLA_OPEN), SQLA_CONNECT);
                    oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (UInt32)SQLA_CONNECT, refData);
                }
            }
            else
            {
                sqlda.PutString(16 + SQLA_OPEN_INSENSITIVE * i + 14, val, SQLA_CONNECT, runUnit);
                if (isEBCDIC)
                {
                    Reference refData = new Reference(sqlda.Bytes, sqlda.Index + (16 + SQLA_OPEN_INSENSITIVE * i + 14), SQLA_CONNECT);
                    oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (UInt32)SQLA_CONNECT, refData);
                }
            }
        }

        /// <summary>
        /// Sets up address pointers to provided variables.
        /// </summary>
        /// <param name="input_sqlda_id">An identifier interface of a previously allocated SQLDA</param>
        /// <param name="sqlda">This is a reference to a COBOL structure of the following format:
        /// 01  MYVAR-SQLDA.
        ///     03  MYVAR-SQLDA-PADDING PIC X(4) OCCURS 2 TIMES.
        ///     03  MYVAR-SQLN PIC S9(04) COMP-5.
        ///     03  MYVAR-SQLD PIC S9(04) COMP-5.
        ///     03  MYVAR-SQLVAR OCCURS 0 TO 10 TIMES DEPENDING ON MYVAR-SQLN.
        ///       05  MYVAR-SQLTYPE PIC S9(04) COMP-5.
        ///       05  MYVAR-SQLLEN PIC S9(04) COMP-5.
        ///       05  MYVAR-SQLDATA USAGE POINTER.
        ///       05  MYVAR-SQLIND USAGE POINTER.
        ///       05  MYVAR-SQLNAME.
        ///           07  MYVAR-SQLNAMEL PIC S9(04) COMP-5.
        ///           07  MYVAR-SQLNAMEC PIC X(30).
        ///       05  MYVAR-SQLRES PIC X(12).
        ///       05  MYVAR-SQLGLOBAL PIC X(32).
        ///       05  MYVAR-SQLDATALEN usage POINTER.
        ///       05  MYVAR-SQLDATATYPE PIC X(4) COMP-5.
        /// </param>
        public void adoauset(short input_sqlda_id, Reference sqlda, ref UInt16 spare)
        {
            // SQLD is the number of variables actually bound; SQLN is the number of entries the
            // COBOL structure declares. Only the first SQLD entries are walked below.
            short NbInputs = getSQLD(sqlda);
            short maxNbInputs = getSQLN(sqlda);

            // A negative count records SQL error -19822 through errorHandler. The method then goes
            // on to the allocation and the loop regardless.
            if (NbInputs < 0 || maxNbInputs < 0)
            {
                errorHandler.setSQLError(-19822, "IM001", "IDS_SQL_MSG_E822");
            }

            // Allocates the runtime's input descriptor set for input_sqlda_id in this session,
            // with one slot per bound variable. This has to happen before adoasetvpgmref fills any
            // slot in the loop.
            sqlaaloc(input_sqlda_id, NbInputs, -1 /*no descriptors*/, session_id);

            for (short i = 0; i < NbInputs; ++i)
            {
                SQLDA.SQLTYPE type = (SQLDA.SQLTYPE)getSQLTYPE(sqlda, i);
                short len = getSQLLEN(sqlda, i);
                Reference var = getSQLDATA(sqlda, i);
                Reference ind = getSQLIND(sqlda, i);
                short size;
                // An odd type code marks a nullable variable. Only in that case, and only if the
                // indicator pointer was set, is the indicator's 2-byte value passed as size. For
                // example, type 453 with a set indicator passes the indicator's value, while type
                // 452 always passes 0.
                if (((short)type & 1) == 1 && ind.Bytes != null)
                {
                    size = (short)ind.Get2Comp5();
                }
                else
                {
                    size = 0;
                }
                // Binds slot i of the runtime descriptor to the COBOL variable, using the declared
                // type and length read from the same entry.
                adoasetvpgmref(input_sqlda_id, i, (short)type, len, var, size, 1);
            }
        }

        /// <summary>
        /// Allocates the output SQLDA for the number of entries given in the COBOL structure.
        /// </summary>
        /// <param name="output_sqlda_id">An identifier interface of a previously allocated SQLDA</param>
        /// <param name="sqlda">The COBOL SQLDA structure</param>
        public void adoausda(short output_sqlda_id, Reference sqlda, ref UInt16 spare)
        {
            // Runs the same count checks as adoauset, but only allocates the output descriptor
            // set. Filling it is done later by adoaufet.
            short NbOutputs = getSQLD(sqlda);
            short maxNbOutputs = getSQLN(sqlda);

            if (NbOutputs < 0 || maxNbOutputs < 0)
            {
                errorHandler.setSQLError(-19822, "IM001", "IDS_SQL_MSG_E822");
            }

            sqlaaloc(output_sqlda_id, NbOutputs, -1 /*no descriptors*/, session_id);
        }

        /// <summary>
        /// Help procs to refine the type name
        /// </summary>
        internal string refineTypeName(DataRow dr, DataColumn dc)
        {
            // Starts empty, so each lookup below runs only while no name has been found. Every
            // lookup swallows its exception, so a missing schema column simply falls through to
            // the next source.
            string strDataTypeName = "";
            if (strDataTypeName.Length == 0)
            {
                try { strDataTypeName = dr["DataTypeName"].ToString(); } catch { }
            }
            if (strDataTypeName.Length == 0)
            {
                try { strDataTypeName = dr["DataType"].ToString(); } catch { }
            }
            // A .NET type name such as System.String cannot tell char from varchar, so in that
            // case the provider's own type value is consulted.
            if (strDataTypeName.Length == 0 || strDataTypeName.StartsWith("System."))
            {
                try
                {
                    Type ProviderType = dc.DataType;
                    string strProviderType = ProviderType.Name;
                    Object ProviderTypeValue = dr["ProviderType"];
                    // When the provider reports its type as an enum, the member name is used. It
                    // is looked up with dc.DataType, the data type of the metadata column passed
                    // in as dc.
                    if (ProviderTypeValue.GetType().IsEnum)
                    {
                        strDataTypeName = System.Enum.GetName(ProviderType, ProviderTypeValue);
                    }
                    else
                    {
                        // Need to check for DB2 specific types
                        if (currentConnection.dbmsType == DBMSType.DBMS_DB2)
                        {
                            // DB2 reports a plain integer here; the known codes map to the
                            // lower-case names that adoaufet switches on. An unmatched code, or
                            // any other DBMS, keeps the earlier value (for example System.String),
                            // which callers then handle as an unknown type name.
                            switch ((int)ProviderTypeValue)
                            {

                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_DATE:
                                    strDataTypeName = "date";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_TIME:
                                    strDataTypeName = "time";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_TIMESTAMP:
                                    strDataTypeName = "timestamp";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_CHAR:
                                    strDataTypeName = "char";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_VARCHAR:
                                    strDataTypeName = "varchar";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_LONG:
                                    strDataTypeName = "longvarchar";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_GRAPHIC:
                                    strDataTypeName = "graphic";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_VARGRAPH:
                                    strDataTypeName = "vargraphic";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_LONGVARGRAPH:
                                    strDataTypeName = "longvargraphic";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_CLOB:
                                    strDataTypeName = "clob";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_DBCLOB:
                                    strDataTypeName = "dbclob";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_NCHAR:
                                    strDataTypeName = "nchar";
                                    break;
                                case (int)QuabeVex.COBOL.ADO.TypeTransformations.DB2TYPE.DB2TYPE_NVARCHAR:
                                    strDataTypeName = "nvarchar";
                                    break;
                            }
                        }
                    }
                }
                catch { }
            };
            // Returns an empty string when no source yields a name. Callers lower-case the result
            // before matching it.
            return strDataTypeName;
        }

        /// <summary>
        /// Writes the caption and the referenced bytes to the console as upper-case hex, two digits
        /// per byte, high nibble first. For example, byte 0xA7 prints as A7 and byte 0x05 as 05.
        /// </summary>
        public void dump(string Caption, Reference data)
        {
            string hx = "0123456789ABCDEF";
            Console.Write(Caption);
            Console.Write(": ");
            for (int i = 0; i < data.Length; i++)
            {
                Console.Write(hx[(data.Bytes[data.Index + i] >> 4) & 15]);
                Console.Write(hx[(data.Bytes[data.Index + i]) & 15]);
            }
            Console.WriteLine();
        }

        /// <summary>
        /// Called by the precompiler-generated instrumentation to fetch
        /// the next row of data and leave it in the variables referenced 
        /// through the type and the index
        /// </summary>
        /// <param name="output_sqlda_id">An identifier interface of a previously allocated SQLDA</param>
        /// <param name="sqlda">This is a reference to a COBOL structure of the following format:
        /// 01  MYVAR-SQLDA.
        ///     03  MYVAR-SQLDA-PADDING PIC X(4) OCCURS 2 TIMES.
        ///     03  MYVAR-SQLN PIC S9(04) COMP-5.
        ///     03  MYVAR-SQLD PIC S9(04) COMP-5.
        ///     03  MYVAR-SQLVAR OCCURS 0 TO 10 TIMES DEPENDING ON MYVAR-SQLN.
        ///       05  MYVAR-SQLTYPE PIC S9(04) COMP-5.
        ///       05  MYVAR-SQLLEN PIC S9(04) COMP-5.
        ///       05  MYVAR-SQLDATA USAGE POINTER.
        ///       05  MYVAR-SQLIND USAGE POINTER.
        ///       05  MYVAR-SQLNAME.
        ///           07  MYVAR-SQLNAMEL PIC S9(04) COMP-5.
        ///           07  MYVAR-SQLNAMEC PIC X(30).
        ///       05  MYVAR-SQLRES PIC X(12).
        ///       05  MYVAR-SQLGLOBAL PIC X(32).
        ///       05  MYVAR-SQLDATALEN usage POINTER.
        ///       05  MYVAR-SQLDATATYPE PIC X(4) COMP-5.
        /// </param>
        public void adoaufet(short output_sqlda_id, Reference sqlda, ref UInt16 spare)
        {
            // Nothing is described or fetched after end of data (SQLCode 100) or after an error,
            // so the COBOL SQLDA keeps its previous contents.
            if (SQLCode == 100 || SQLCode < 0)
                return;

            short NbOutputs = getSQLD(sqlda);
            short maxNbOutputs = getSQLN(sqlda);

            // PREPARE and DESCRIBE
            if (lastCall == SQLA_PREPARE || lastCall == SQLA_DESCRIBE)
            {
                // SQLDA output.
                if (statementForData == null)
                {
                    // Describing needs the statement that holds the result-set metadata. Without
                    // one, error -1 is recorded and the SQLDA is not changed.
                    errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_E514");
                    return;
                }

                if (statementForData.resultSetMetadata == null)
                {
                    // A statement without a result set reports zero columns in SQLD and leaves
                    // every entry untouched.
                    putSQLD(sqlda, 0);
                    return; // Don't update the SQLDA if the Statement isn't a resultset-based query
                }
                int cols = statementForData.resultSetMetadata.Rows.Count;

                // SQLD gets the full column count even when it is larger than SQLN. The loop stops
                // filling entries at SQLN, so SQLD can end up greater than the number of entries
                // written.
                putSQLD(sqlda, (UInt16)cols);

                short i = 0;
                foreach (DataRow dr in statementForData.resultSetMetadata.Rows)
                {
                    if (i >= maxNbOutputs)
                        break;

                    // Defaults apply when the metadata lacks a field: a column size of 32000,
                    // nullable, and type 0 until the switch below assigns a code.
                    string name = dr["ColumnName"].ToString();
                    string ProviderType = null;
                    UInt16 len = 0;
                    UInt16 colsize = 32000;
                    bool nullable = true;

                    if (name == null)
                        name = "";

                    // The stored name length is capped at SQLA_CONNECT, the width of the name
                    // field written at the end of the loop. A 40-character name therefore stores
                    // the smaller of 40 and SQLA_CONNECT.
                    UInt16 namelen = (UInt16)Math.Min(name.Length, SQLA_CONNECT);

                    // DataType holds a .NET type, so ToString yields names such as System.Int32
                    // that the switch below matches. A missing field gives Unknown, which reaches
                    // the default case.
                    try { ProviderType = dr["DataType"].ToString(); }
                    catch { ProviderType = "Unknown"; }

                    {
                        int l;
                        try
                        {
                            // A size of 0 or less is recorded as 65535. A size above 32000 leaves
                            // colsize at its starting 32000, and any other size is used as given.
                            // For example, 50 gives 50, 100000 gives 32000, and -1 gives 65535. A
                            // missing or non-int value is ignored and keeps 32000.
                            l = (int)dr["ColumnSize"];
                            if (l <= 0)
                            {
                                colsize = 65535;
                            }
                            else if (l > 32000)
                            {
                                l = 32000;
                            }
                            else
                            {
                                colsize = (UInt16)l;
                            }
                        }
                        catch { }
                    }

                    // If AllowDBNull is missing or not a bool, the column stays nullable.
                    try { nullable = (bool)dr["AllowDBNull"]; } catch (Exception e) { string e2 = e.Message; }

                    // Redirect the Oracle Number type
                    if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                    {
                        // On Oracle every numeric .NET type is renamed number. It is then
                        // described from precision and scale, like a decimal, instead of by its
                        // .NET width.
                        switch (ProviderType)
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
                                ProviderType = "number";
                                break;
                        }
                    }

                    // Chooses the SQLTYPE code (len) and the SQLLEN value (colsize) for the
                    // column. The nullable bit is added only after this switch, so the codes
                    // chosen here are the non-null forms.
                    switch (ProviderType)
                    {
                        case "System.Boolean":
                            len = 502;
                            colsize = 1;
                            break;
                        case "System.Byte":
                        case "System.SByte":
                            len = 500;
                            colsize = 3;
                            break;
                        case "System.Int16":
                            len = 500;
                            colsize = 5;
                            break;
                        case "System.Int32":
                            len = 496;
                            colsize = 10;
                            break;
                        case "System.Int64":
                            len = 492;
                            colsize = 20;
                            break;
                        case "System.Decimal":
                            {
                                len = 484;
                                // money and smallmoney get fixed SQLLEN values from the named
                                // constants. Other decimals pack scale into the high byte and
                                // precision into the low byte.
                                string strDataType = refineTypeName(dr, statementForData.resultSetMetadata.Columns["ProviderType"]);
                                string strLowerDataType = strDataType.ToLower();
                                switch (strLowerDataType)
                                {
                                    case "money":
                                        colsize = WeldeTix.ADO_TYPE_LOAD_DATATABLE_FROM_CURSOR;
                                        break;
                                    case "smallmoney":
                                        colsize = WeldeTix.ADO_TYPE_DECLARE_DATASET;
                                        break;
                                    default:
                                        {
                                            short precision; short scale;
                                            // The Postgres provider reports precision and scale as
                                            // int rather than short, so they are unboxed as int
                                            // first. Unboxing a boxed int directly to short throws
                                            // InvalidCastException.
                                            if (currentConnection.dbmsType == DBMSType.DBMS_Postgres)
                                            {
                                                precision = (short)(int)dr["NumericPrecision"]; // this is signed
                                                scale = (short)(int)dr["NumericScale"];
                                            }
                                            else
                                            {
                                                precision = (short)dr["NumericPrecision"]; // this is signed
                                                scale = (short)dr["NumericScale"];
                                            }
                                            // Example: precision 10 and scale 2 give (2 << 8) | 10
                                            // = 522. Masking with 0xff keeps each part within its
                                            // byte.
                                            colsize = (UInt16)((scale & 0xff) << 8 | precision & 0xff);
                                        }
                                        break;
                                }
                            }
                            break;
                        case "number":
                            {
                                len = 484;
                                // The Oracle number path unboxes precision and scale as short and
                                // packs them the same way. For example, precision 8 with scale 3
                                // gives (3 << 8) | 8 = 776.
                                short precision = (short)dr["NumericPrecision"]; // this is signed
                                short scale = (short)dr["NumericScale"];
                                colsize = (UInt16)((scale & 0xff) << 8 | precision & 0xff);
                            }
                            break;
                        case "System.Single":
                            len = (ushort)WeldeTix.SQLA_ORACLE_CLOSE;
                            colsize = 7;
                            break;
                        case "System.Double":
                            len = (ushort)WeldeTix.SQLA_ORACLE_FREE;
                            colsize = 15;
                            break;
                        case "System.Char":
                        case "System.String":
                            {
                                // Text columns start at 452 and are refined by the provider's type
                                // name. colsize still holds the value derived from ColumnSize.
                                len = 452;
                                string strDataType = refineTypeName(dr, statementForData.resultSetMetadata.Columns["ProviderType"]);
                                string strLowerDataType = strDataType.ToLower();
                                switch (strLowerDataType)
                                {
                                    case "char":
                                        len = 452;
                                        break;
                                    case "nchar":
                                        len = 1080;
                                        break;
                                    case "graphic":
                                        len = 468;
                                        break;
                                    case "vargraphic":
                                        len = 464;
                                        break;
                                    case "longvargraphic":
                                        len = 472;
                                        break;
                                    case "varchar":
                                    case "varchar2":
                                        // colsize is above 32767 only when ColumnSize was 0 or
                                        // less and became 65535, so that case alone selects 408.
                                        // Otherwise describeVarchar chooses between
                                        // SQLA_SET_CURRENTPACKAGEPATH and 452.
                                        if (colsize > 32767)
                                        {
                                            len = 408;
                                            colsize = 65535;
                                        }
                                        else if (describeVarchar)
                                        {
                                            len = (ushort)WeldeTix.SQLA_SET_CURRENTPACKAGEPATH;
                                        }
                                        else
                                        {
                                            len = 452;
                                        }
                                        break;
                                    case "text":
                                    case "clob":
                                        len = 408;
                                        colsize = 65535;
                                        break;
                                    case "nclob":
                                    case "dbclob":
                                    case "ntext":
                                    case "nvarchar":
                                    case "nvarchar2":
                                    case "xml":
                                        {
                                            // For wide-character and large text types, the 65535
                                            // size selects 1100 and keeps SQLLEN at 65535. Any
                                            // other size selects 1090.
                                            if (colsize > 32767)
                                            {
                                                len = 1100;
                                                colsize = 65535;
                                            }
                                            else
                                            {
                                                len = 1090;
                                            }
                                        }
                                        break;
                                    default:
                                        // An unknown type, like "Rectangle" (maybe an extended type in SQL Server?)
                                        {
                                            // An unrecognised text type name is handled by size.
                                            // Up to 16 is treated as fixed 452, 65535 gives 408,
                                            // and anything between follows describeVarchar as
                                            // varchar does.
                                            if (colsize <= 16)
                                            {
                                                len = 452;
                                            }
                                            else if (colsize > 32767)
                                            {
                                                len = 408;
                                            }
                                            else
                                            {
                                                if (describeVarchar)
                                                {
                                                    len = (ushort)WeldeTix.SQLA_SET_CURRENTPACKAGEPATH;
                                                }
                                                else
                                                {
                                                    len = 452;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                            break;
                        case "System.Guid":
                            len = 444;
                            break;
                        case "System.Byte[]":
                            {
                                // Fixed binary type names always get 444. Variable and large
                                // binary names get 404, with SQLLEN set to 65535, when the size
                                // was 65535; otherwise they get 446.
                                string DataType = refineTypeName(dr, statementForData.resultSetMetadata.Columns["ProviderType"]);
                                string strDataType = DataType.ToLower();
                                switch (strDataType)
                                {
                                    case "binary":
                                    case "timestamp":
                                    case "raw":
                                        len = 444;
                                        break;
                                    case "varbinary":
                                    case "image":
                                    case "blob":
                                    case "longraw":
                                        if (colsize > 32767)
                                        {
                                            len = 404;
                                            colsize = 65535;
                                        }
                                        else
                                        {
                                            len = 446;
                                        }
                                        break;
                                    default:
                                        // Unrecognised binary type names use the same size test
                                        // without setting colsize, which already holds 65535
                                        // whenever the test is true.
                                        if (colsize > 32767)
                                        {
                                            len = 404;
                                        }
                                        else
                                        {
                                            len = 446;
                                        }
                                        break;
                                }
                            }
                            break;
                        case "Microsoft.SqlServer.Types.SqlHierarchyId":
                            // hierarchyid values are described like unrecognised binary columns,
                            // chosen by the same size test.
                            if (colsize > 32767)
                            {
                                len = 404;
                            }
                            else
                            {
                                len = 446;
                            }
                            break;
                        case "System.Date":
                            // describeDTchar selects between the two date codes; both report an
                            // SQLLEN of 10.
                            if (!describeDTchar)
                            {
                                len = 386;
                                colsize = 10;
                            }
                            else
                            {
                                len = 384;
                                colsize = 10;
                            }
                            break;
                        case "System.Time":
                            // describeDTchar selects between the two time codes; both report an
                            // SQLLEN of 8.
                            if (!describeDTchar)
                            {
                                len = (ushort)WeldeTix.SQLA_TYPE_FORUSEDONNEXT;
                                colsize = 8;
                            }
                            else
                            {
                                len = 388;
                                colsize = 8;
                            }
                            break;
                        case "System.DateTime":
                        case "System.TimeSpan":
                            {
                                // Need to check for specific connection types to match legacy behaviors
                                if (currentConnection.dbmsType != DBMSType.DBMS_Oracle)
                                {
                                    string strDataType = refineTypeName(dr, statementForData.resultSetMetadata.Columns["ProviderType"]);
                                    string strLowerDataType = strDataType.ToLower();
                                    switch (strLowerDataType)
                                    {
                                        case "date":
                                            if (!describeDTchar)
                                            {
                                                len = 386;
                                                colsize = 10;
                                            }
                                            else
                                            {
                                                len = 384;
                                                colsize = 10;
                                            }
                                            break;
                                        case "time":
                                            if (!describeDTchar)
                                            {
                                                len = (ushort)WeldeTix.SQLA_TYPE_FORUSEDONNEXT;
                                                colsize = 8;
                                            }
                                            else
                                            {
                                                len = 388;
                                                colsize = 8;
                                            }
                                            break;
                                        case "smalldatetime":
                                        case "datetime":
                                        case "datetime2":
                                        case "timestamp": // MySQL
                                            if (!describeDTchar)
                                            {
                                                len = 394;
                                                colsize = 27;
                                            }
                                            else
                                            {
                                                len = (ushort)WeldeTix.SQLA_TYPE_FETCHPOSITIONLITERAL;
                                                colsize = 26;
                                            }
                                            break;
                                    }
                                }
                                // Adjust the pseudo overrides per TypeTransformations.cs
                                if (colsize == 10 || ((currentConnection.dbmsType == DBMSType.DBMS_Postgres) && (colsize == 4)))
                                {
                                    if (!describeDTchar)
                                    {
                                        len = 386;
                                        colsize = 10;
                                    }
                                    else
                                    {
                                        len = 384;
                                        colsize = 10;
                                    }
                                }
                                else if (len != 388 && len != (ushort)WeldeTix.SQLA_TYPE_FORUSEDONNEXT)
                                {
                                    if (!describeDTchar)
                                    {
                                        len = 394;
                                        colsize = 27;
                                    }
                                    else
                                    {
                                        len = (ushort)WeldeTix.SQLA_TYPE_FETCHPOSITIONLITERAL;
                                        colsize = 26;
                                    }
                                }
                            }
                            break;
                        case "System.DateTimeOffset":
                            // A DateTimeOffset always reports SQLLEN 34; describeDTchar picks 398
                            // or 396.
                            if (!describeDTchar)
                            {
                                len = 398;
                            }
                            else
                            {
                                len = 396;
                            }
                            colsize = 34;
                            break;
                        default:
                            // Any other provider type gets this fixed fallback code and keeps the
                            // size derived from ColumnSize.
                            len = (ushort)0x270F;
                            break;
                    }

                    // Nullable columns get the odd form of the code by adding 1, so 452 becomes
                    // 453. adoauset and the FETCH path test this low bit to decide whether an
                    // indicator is used.
                    if (nullable)
                        len++;

                    // Invoke to precompiler-generated instrumentation
                    putSQLTYPE(sqlda, i, len);
                    putSQLLEN(sqlda, i, colsize);
                    putSQLNAME_LENGTH(sqlda, i, namelen);
                    // The name is padded with spaces, or cut, to exactly SQLA_CONNECT characters.
                    // putSQLNAME_DATA then overwrites the whole field, so no text from an earlier
                    // describe remains in it.
                    name = name.PadRight(SQLA_CONNECT).Substring(0, SQLA_CONNECT);
                    putSQLNAME_DATA(sqlda, i, name);

                    ++i;
                }
                // A describe only fills the SQLDA; control does not reach the fetch part below.
                return;
            }

            // FETCH:
            if (NbOutputs < 0 || maxNbOutputs < 0)
            {
                // The same negative-count check as adoauset: the error is recorded, and the loop
                // still runs with the value read from SQLD.
                errorHandler.setSQLError(-19822, "IM001", "IDS_SQL_MSG_E822");
            }

            // For the fetch, each of the first SQLD entries receives slot i of the output
            // descriptor through adoagetvpgmref. That call writes into the COBOL variable at the
            // entry's type and length and reports a value back in outSize.
            for (short i = 0; i < NbOutputs; ++i)
            {
                SQLDA.SQLTYPE type_i = (SQLDA.SQLTYPE)getSQLTYPE(sqlda, i);
                short len = getSQLLEN(sqlda, i);
                Reference var = getSQLDATA(sqlda, i);
                Reference ind = getSQLIND(sqlda, i);
                short outSize = 0;
                adoagetvpgmref(output_sqlda_id, i, (short)type_i, len, var, ref outSize, 1);
                // outSize is written back as the 2-byte indicator only for nullable entries whose
                // indicator pointer is set. For other entries it is discarded.
                if (((short)type_i & 1) == 1)
                {
                    if (ind.Bytes != null)
                    {
                        ind.Put2Comp5((UInt16)outSize);
                    }
                }
            }
        }
        #endregion // ADO Extension Routines

        #region SQL scan functions and tables put in the code

        /// <summary>
        /// Appends sqltext to the shared Sb builder without clearing it first, so successive calls
        /// build up a single text.
        /// </summary>
        public void adoasets(string sqltext)
        {
            int i = 0;
            while (i < sqltext.Length)
            {
                char c = sqltext[i];
                // A NUL found where a token would start is not copied. The check at the end of the
                // loop then stops the scan there, and everything after it is dropped.
                if (c != '\0')
                {
                    // A quote followed by a non-NUL starts an ordinary literal. It is copied
                    // through its closing quote, so spaces and text inside it are kept. For
                    // example, 'A B' is appended as 'A B'.
                    if (c == '\'')
                    {
                        if (sqltext[i + 1] != '\0')
                        {
                            // Quoted literal is copied unchanged
                            Sb.Append(sqltext[i++]);
                            while (i < sqltext.Length && sqltext[i] != '\'')
                                Sb.Append(sqltext[i++]);
                            if (i < sqltext.Length) Sb.Append(sqltext[i++]);
                        }
                        else
                        {
                            // A literal of binary zeros becomes a hex literal
                            ++i;
                            // A quote followed by NULs is rewritten as a hex literal with two zero
                            // digits per NUL, and both quotes are dropped. A quote, three NULs and
                            // a quote therefore become 0x000000.
                            Sb.Append('0');
                            Sb.Append('x');
                            while (i < sqltext.Length && sqltext[i] == '\0')
                            {
                                i++;
                                Sb.Append('0');
                                Sb.Append('0');
                            }
                            if (sqltext[i] == '\'')
                                i++;
                        }
                    }
                    else
                    {
                        Sb.Append(sqltext[i++]);
                    }
                }

                // Ends the scan at the first NUL left where the next token would begin, for
                // example straight after a copied literal.
                if (i < sqltext.Length && sqltext[i] == '\0')
                    break;
            }
            // Trims trailing whitespace from the whole accumulated text, then replaces Sb with a
            // new builder holding the trimmed result.
            Sb = new StringBuilder(Sb.ToString().TrimEnd());
        }
        #endregion

    }

}
