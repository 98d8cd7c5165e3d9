/*
 * Copies one column value, or one queued diagnostics item, into a COBOL host variable described by
 * an SQLDA entry, reshaping it to the host variable's layout. adoagetvpgmref first screens the
 * call using shared state: the rowset position, the kind of the previous call held in lastCall,
 * the current SQLCODE, and the indicator returned by sqlagetind. Together these decide whether any
 * data moves at all. It then switches on sqltype with its high bits masked off. Each case fetches
 * through the matching adoagetv* or sqlagetvdecimal helper, or converts a value taken from
 * pendingResults with forceString or forceInt. The result is written into sqldata as text, display
 * or packed numerics, binary integers, length-prefixed data, date and time fields, or national and
 * DBCS text. Truncation, EBCDIC conversion (isEBCDIC, ConvertDBCS) and status reporting through
 * errorHandler are handled inside each case.
 */
using System;
using System.Resources;
using System.Text;
using System.Timers;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Transactions;
using Microsoft.SqlServer.Server;
using QuabeVex.COBOL.Sql;
using QuabeVex.COBOL.Runtime;
using LogicException = QuabeVex.COBOL.Program.CobolContractViolation;
using QuabeVex.COBOL.Program;

//COBOLC: PARSER=SQLCSV1.DLL

namespace WeldeTix {
    public partial class WeldeTix {

///////////////////////////////////////////

		//*****************************************
        //* adoagetvpgmref
        //*****************************************
        public void adoagetvpgmref(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, QuabeVex.COBOL.Program.Reference sqldata, ref short sqlind, int arraysize) {
            // Set only on the SQLA_GET_DIAGNOSTICS path. When it is non-null, the first three text
            // groups, the display and packed numerics, and the bigint, integer and smallint cases
            // convert it with forceString or forceInt instead of reading the statement's column.
            // The other cases ignore it.
            object pendingResult = null;
            // The unmasked type is kept because the next line clears bit 0x2000. The bigint,
            // integer and smallint cases still test that bit to choose between the CompX and Comp5
            // stores.
            short save_sqltype = sqltype;
            // Only the low twelve bits select the switch case. For example, 0x21F4 becomes 0x01F4,
            // so both values land in the same case.
            sqltype &= 0x0FFF;
            object objectData;
            string strTemp;
            byte[] temp;
            double tempDouble;
            float tempReal;
            decimal tempDecimal;
            long tempBigint;
            int tempInt;
            short tempSmallInt;
            byte tempUTinyInt;
            // refbuf and refbuf2 serve as staging and destination windows for the DBCS and EBCDIC
            // conversions in the text cases; their sizes vary by case.
            QuabeVex.COBOL.Program.Reference refbuf;
            QuabeVex.COBOL.Program.Reference refbuf2;
            if (isRowsetCursor) {
                // For rowset cursors, the statement's CurrentRow must lie below actualRowsetSize.
                // Once it reaches the end, or the rowset is empty, the call records 101 with state
                // 00000 and moves nothing. Example: with actualRowsetSize 10, CurrentRow 10 stops
                // here while CurrentRow 9 goes on.
                if (getStatementForData().CurrentRow >= actualRowsetSize || actualRowsetSize == 0) {
                    errorHandler.setSQLError(101, "00000");
                    return;
                }
            }
            // Right after SQLA_ORACLE_ALLOCATE, the host variable only receives OracleObjectId as
            // a 4-byte Comp5 value. No column is read and the indicator is left as passed.
            if (lastCall == SQLA_ORACLE_ALLOCATE) {
                sqldata.Put4Comp5((uint)OracleObjectId);
                return;
            }

            if (lastCall == SQLA_GET_DIAGNOSTICS) {

                // After SQLA_GET_DIAGNOSTICS, an empty queue leaves the host variable and
                // indicator untouched.
                if (pendingResults.Count == 0) {
                    return;
                }
                else {
                    // Entry 0 is read and then removed, so successive calls hand out the queued
                    // items in their queue order, one per host variable.
                    pendingResult = pendingResults[0];
                    pendingResults.RemoveAt(0);
                    // A queued item counts as non-null here, so the sqlind >= 0 tests in the cases
                    // that use pendingResult let it be stored.
                    sqlind = 0;
                }
            }
            else if (SQLCode == 100 || ((int)SQLDAs[sqlda_id].dataSource == 0 && lastCall != SQLA_CONNECT && statementForData == null)) {
                // Nothing is moved when SQLCODE is 100. Nothing is moved either when this SQLDA's
                // dataSource is 0, there is no statement for data, and the last call was not
                // SQLA_CONNECT.
                return;
            }
            else if (lastCall != SQLA_ASSOCIATE) {
                // correctVarIndex maps the caller's position to a column index. Its result feeds
                // only sqlagetind; the fetch helpers in the switch are still passed the original
                // sqlvar_index.
                short index = correctVarIndex(sqlvar_index);
                if (index < 0) {
                    // A result of -100 is a quiet stop: no error is recorded and no data is
                    // written.
                    if (index == -100) {
                        return;
                    }
                    // Any other negative index aborts with -1/IM001, but only when no negative
                    // SQLCODE is already recorded, so an earlier error is not overwritten.
                    if (errorHandler.SQLCode >= 0) {
                        errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                    }
                    return;
                }

                // sqlagetind sets the indicator for this column before any data moves; the cases
                // below read sqlind to decide whether to write the host variable.
                sqlind = sqlagetind(sqlda_id, index, sqltype, sqllen);
                if (sqlind == -1) {     /* indicator variable is null pointer */
                    return;
                }

                // An indicator of 1 is turned into 0 and the call ends without writing data. The
                // caller therefore sees a zero indicator while the host variable keeps its
                // previous contents.
                if (sqlind == 1) {
                    sqlind = 0;
                    return;
                }
            }
            else {
                // Under SQLA_ASSOCIATE, no indicator is fetched and only sqltype 972 is accepted.
                // Any other type records -20005/IM995 with the 1-based host variable position and
                // the iteration count; for example, sqlvar_index 2 is reported as position 3.
                if (sqltype != 972) {
                    errorHandler.setSQLError(-20005, "IM995", "IDS_SQL_MSG_WRONG_HVAR_TYPE", sqlvar_index + 1, xCallIterationCount );
                    return;
                }
            }

            // For the numeric cases, sqllen packs two byte-sized counts: the low byte is intDigits
            // and the next byte is decimalDigits. Example: sqllen 0x0205 (517) gives intDigits 5
            // and decimalDigits 2. The text, binary and graphic cases use sqllen whole as a length
            // instead.
            int intDigits = (sqllen & 0xFF);
            int decimalDigits = ((sqllen >> 8) & 0xFF);

            // A masked type that matches no case reaches default and leaves the host variable,
            // indicator and error state as they were.
            switch ((SQLDA.SQLTYPE)sqltype) {
                case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
                case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
                case SQLDA.SQLTYPE.ESQL_CHARVARYING:
                case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
                case SQLDA.SQLTYPE.ESQL_CHAR:
                case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR_NULL:
                case SQLDA.SQLTYPE.SQL_TYP_CSTR:
                case SQLDA.SQLTYPE.SQL_TYP_NCSTR:
                case SQLDA.SQLTYPE.ESQL_SQL_LONG:
                case SQLDA.SQLTYPE.ESQL_SQL_LONG_NULL:
                    // If the value is in pendingResults we must force it to a string type
                    if (pendingResult != null)
                        objectData = forceString(pendingResult);
                    else
                        objectData = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);

                    // A null from the fetch helper ends the call with nothing written to the host
                    // variable.
                    if (objectData == null) {
                        return;
                    }
                    // binary data is returned as hex text
                    if (objectData is byte[]) {
                        objectData = ByteArrayToHexString((byte[])objectData);
                    }
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        // Trailing spaces are trimmed before moving. The byte count is taken in
                        // Encoding.Default, so it can exceed the character count for multibyte
                        // text; it sizes the staging buffer in the DBCS branch.
                        strTemp = ((string)objectData).TrimEnd(' ');
                        int bytes = Encoding.Default.GetByteCount(strTemp);
                        if (isEBCDIC) {
                            if (ConvertDBCS == "Y") {
                                // With ConvertDBCS "Y", the text is first laid out in a staging
                                // buffer exactly bytes long. CBL_DBCS_ASC_2_EBC_ADDSOSI then
                                // converts that buffer into sqldata, with sqllen as the output
                                // limit.
                                refbuf = new QuabeVex.COBOL.Program.Reference(bytes);
                                refbuf2 = QuabeVex.COBOL.Program.Reference.getNull(); // Used to point to a count (we cannot use a null because then we might not prepend shift-out/shift-in bytes)
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(refbuf.Bytes, refbuf.Index, bytes, strTemp, currentInstance);
                                // sqldata is filled with ' ' bytes across sqllen before
                                // conversion, so any part the converter does not write holds that
                                // fill rather than the previous contents.
                                sqldata.FillBytes((byte)' ', (int)sqllen);
                                QuabeVex.COBOL.Runtime.SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(refbuf, (uint)bytes, sqldata, (uint)sqllen, refbuf2);
                            }
                            else {
                                // Without DBCS conversion, the trimmed text is moved into the
                                // sqllen-byte field first, and then oesqlebc converts those same
                                // sqllen bytes in place.
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, strTemp, currentInstance);
                                oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, sqldata);
                            }
                        }
                        else {
                            // On non-EBCDIC hosts, the trimmed text goes straight into the
                            // sqllen-byte field with no conversion step.
                            QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, strTemp, currentInstance);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2:
                case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2_NULL:
                    // Same flow as the fixed-text group above: a queued diagnostics value or the
                    // fetched column is trimmed, counted in bytes, and moved with the same EBCDIC
                    // and DBCS handling.
                    if (pendingResult != null)
                        objectData = forceString(pendingResult);
                    else
                        objectData = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);

                    if (objectData == null) {
                        return;
                    }
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        strTemp = ((string)objectData).TrimEnd(' ');
                        int bytes = Encoding.Default.GetByteCount(strTemp);
                        if (isEBCDIC) {
                            if (ConvertDBCS == "Y") {
                                refbuf = new QuabeVex.COBOL.Program.Reference(bytes);
                                refbuf2 = QuabeVex.COBOL.Program.Reference.getNull(); // Used to point to a count (we cannot use a null because then we might not prepend shift-out/shift-in bytes)
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(refbuf.Bytes, refbuf.Index, bytes, strTemp, currentInstance);
                                sqldata.FillBytes((byte)' ', (int)sqllen);
                                QuabeVex.COBOL.Runtime.SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(refbuf, (uint)bytes, sqldata, (uint)sqllen, refbuf2);
                            }
                            else {
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, strTemp, currentInstance);
                                oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, sqldata);
                            }
                        }
                        else {
                            QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, strTemp, currentInstance);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_SQL_STRING:
                case SQLDA.SQLTYPE.ESQL_SQL_STRING_NULL:
                    // This group also takes queued diagnostics values, but it stores a terminated
                    // string, so the text is first shortened to leave room for the terminator.
                    if (pendingResult != null)
                        objectData = forceString(pendingResult);
                    else
                        objectData = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);

                    if (objectData == null) {
                        return;
                    }
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        strTemp = ((string)objectData).TrimEnd(' ');
                        int bytes = Encoding.Default.GetByteCount(strTemp);
                        // leave room for the terminating null
                        while (bytes >= sqllen) {
                            strTemp = strTemp.Substring(0, strTemp.Length - 1);
                            bytes = Encoding.Default.GetByteCount(strTemp);
                        }
                        // The terminator is appended after bytes was last computed, so bytes still
                        // excludes it when it sizes the DBCS staging buffer.
                        strTemp += "\0";
                        if (isEBCDIC) {
                            if (ConvertDBCS == "Y") {
                                refbuf = new QuabeVex.COBOL.Program.Reference(bytes);
                                refbuf2 = QuabeVex.COBOL.Program.Reference.getNull(); // Used to point to a count (we cannot use a null because then we might not prepend shift-out/shift-in bytes)
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(refbuf.Bytes, refbuf.Index, bytes, strTemp, currentInstance);
                                sqldata.FillBytes((byte)' ', (int)sqllen);
                                QuabeVex.COBOL.Runtime.SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(refbuf, (uint)bytes, sqldata, (uint)sqllen, refbuf2);
                            }
                            else {
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, strTemp, currentInstance);
                                oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, sqldata);
                            }
                        }
                        else {
                            QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, strTemp, currentInstance);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_INC:
                case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_INC:
                    // The display-numeric cases skip the fetch entirely when the indicator from
                    // sqlagetind is negative, leaving the host variable unchanged.
                    if (sqlind < 0)
                        break;
                    // A queued diagnostics item is converted with forceInt; otherwise
                    // sqlagetvdecimal reads the column as a decimal.
                    tempDecimal = (pendingResult != null) ? forceInt(pendingResult) : sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                    // intDigits picks the store width: 9 or more digits use the 64-bit conversion
                    // and store, fewer use the 32-bit ones. Example: sqllen 0x0209 gives 9 digits
                    // and the 64-bit path, while 0x0208 gives 8 and the 32-bit path. decimalDigits
                    // is passed negated as the scale argument.
                    if (intDigits >= 9) {
                        QuabeVex.COBOL.Program.Display.Store64bitLI(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToLong(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    else {
                        QuabeVex.COBOL.Program.Display.Store32bitLI(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToInt(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_SEP:
                case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_SEP:
                    // Same fetch and width rule as the group above, stored with the LS routines
                    // for the SIGN_LEAD_SEP layouts.
                    if (sqlind < 0)
                        break;
                    tempDecimal = (pendingResult != null) ? forceInt(pendingResult) : sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                    if (intDigits >= 9) {
                        QuabeVex.COBOL.Program.Display.Store64bitLS(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToLong(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    else {
                        QuabeVex.COBOL.Program.Display.Store32bitLS(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToInt(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_INC:
                case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_INC:
                    // Same fetch and width rule, stored with the TI routines for the
                    // SIGN_TRAIL_INC layouts.
                    if (sqlind < 0)
                        break;
                    tempDecimal = (pendingResult != null) ? forceInt(pendingResult) : sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                    if (intDigits >= 9) {
                        QuabeVex.COBOL.Program.Display.Store64bitTI(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToLong(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    else {
                        QuabeVex.COBOL.Program.Display.Store32bitTI(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToInt(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_SEP:
                case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_SEP:
                    // Same fetch and width rule, stored with the TS routines for the
                    // SIGN_TRAIL_SEP layouts.
                    if (sqlind < 0)
                        break;
                    tempDecimal = (pendingResult != null) ? forceInt(pendingResult) : sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                    if (intDigits >= 9) {
                        QuabeVex.COBOL.Program.Display.Store64bitTS(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToLong(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    else {
                        QuabeVex.COBOL.Program.Display.Store32bitTS(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToInt(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_NUDISP_UNSIGN:
                case SQLDA.SQLTYPE.ESQL_UDISP_UNSIGN:
                    // Same fetch and width rule, stored with the U routines for the unsigned
                    // display layouts.
                    if (sqlind < 0)
                        break;
                    tempDecimal = (pendingResult != null) ? forceInt(pendingResult) : sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                    if (intDigits >= 9) {
                        QuabeVex.COBOL.Program.Display.Store64bitU(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToLong(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    else {
                        QuabeVex.COBOL.Program.Display.Store32bitU(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToInt(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_DECIMAL:
                case SQLDA.SQLTYPE.ESQL_DECIMAL_NULL:
                    // Packed decimals also test the indicator before fetching, then store through
                    // PackedDecimal with the same split at 9 digits.
                    if (sqlind >= 0) {
                        tempDecimal = (pendingResult != null) ? forceInt(pendingResult) : sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                        if (intDigits >= 9) {
                            QuabeVex.COBOL.Program.PackedDecimal.Store64bitS(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToLong(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                        }
                        else {
                            QuabeVex.COBOL.Program.PackedDecimal.Store32bitS(QuabeVex.COBOL.Program.BigDecimal.ConvertDecimalToInt(tempDecimal, -decimalDigits), sqldata.Bytes, sqldata.Index, intDigits);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_DOUBLE:
                case SQLDA.SQLTYPE.ESQL_DOUBLE_NULL:
                    // Doubles and reals are fetched even when the indicator is already negative,
                    // and never take a queued diagnostics value. The fetch is passed a length of
                    // 8, and the value is stored only if sqlind is still non-negative afterwards.
                    tempDouble = adoagetvdouble(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
                    if (sqlind >= 0) {
                        sqldata.PutDouble(tempDouble);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_REAL:
                case SQLDA.SQLTYPE.ESQL_REAL_NULL:
                    // The real fetch's result is narrowed to float and written as a single; it is
                    // also passed a length of 8.
                    tempReal = (float)adoagetvreal(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
                    if (sqlind >= 0) {
                        sqldata.PutSingle(tempReal);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_RESULT_SET_LOCATOR: {
                        if (statementForData != null) {
                            // When no error is pending and the SQLDA has fewer entries (sqln) than
                            // the statement returned locators, 494/01614 is recorded. Mapping
                            // still continues for the positions that exist.
                            if (errorHandler.SQLCode == 0 && (int)SQLDAs[sqlda_id].sqln < statementForData.locators.Count)
                                errorHandler.setSQLError(494, "01614", "IDS_SQL_MSG_TOO_FEW_HOSTVARS");

                            if (statementForData.locators.Count > sqlvar_index) {
                                ResultSetLocatorInfo rsl = statementForData.locators[sqlvar_index];
                                // Each locator is added to associatedLocators only once under its
                                // rslLookupKey. A repeat for the same key keeps the existing
                                // entry, and the key is still written to the host variable.
                                if (associatedLocators.ContainsKey(rsl.rslLookupKey) == false) {
                                    associatedLocators.Add(rsl.rslLookupKey, rsl);
                                }
                                sqldata.Put4Comp5((uint)rsl.rslLookupKey);
                            }
                            else {
                                // Positions beyond the statement's locators get 0. With no
                                // statement for data, nothing is written at all.
                                sqldata.Put4Comp5(0);
                            }
                        }
                        break;
                    }

                case SQLDA.SQLTYPE.ESQL_UBIGINT:
                case SQLDA.SQLTYPE.ESQL_UBIGINT_NULL:
                case SQLDA.SQLTYPE.ESQL_BIGINT:
                case SQLDA.SQLTYPE.ESQL_BIGINT_NULL:
                    // The value comes from forceInt or adoagetvbigint. Bit 0x2000 of the unmasked
                    // type selects Put8CompX, otherwise Put8Comp5 is used, and the unsigned and
                    // signed variants share this path.
                    tempBigint = (pendingResult != null) ? forceInt(pendingResult) : adoagetvbigint(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
                    if (sqlind >= 0) {
                        if ((save_sqltype & 0x2000) == 0)
                            sqldata.Put8Comp5((ulong)tempBigint);
                        else
                            sqldata.Put8CompX((ulong)tempBigint);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_UINTEGER:
                case SQLDA.SQLTYPE.ESQL_UINTEGER_NULL:
                case SQLDA.SQLTYPE.ESQL_INTEGER:
                case SQLDA.SQLTYPE.ESQL_INTEGER_NULL:
                    // Same as the bigint group, with 4-byte stores chosen by the same 0x2000 bit.
                    tempInt = (pendingResult != null) ? forceInt(pendingResult) : adoagetvinteger(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
                    if (sqlind >= 0) {
                        if ((save_sqltype & 0x2000) == 0)
                            sqldata.Put4Comp5((uint)tempInt);
                        else
                            sqldata.Put4CompX((uint)tempInt);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_USMALLINT:
                case SQLDA.SQLTYPE.ESQL_USMALLINT_NULL:
                case SQLDA.SQLTYPE.ESQL_SMALLINT:
                case SQLDA.SQLTYPE.ESQL_SMALLINT_NULL:
                    // Same pattern with 2-byte stores; a queued value from forceInt is cast to
                    // short first.
                    tempSmallInt = (pendingResult != null) ? (short)forceInt(pendingResult) : adoagetvsmallint(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
                    if (sqlind >= 0) {
                        if ((save_sqltype & 0x2000) == 0)
                            sqldata.Put2Comp5((ushort)tempSmallInt);
                        else
                            sqldata.Put2CompX((ushort)tempSmallInt);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_UTINYINT:
                case SQLDA.SQLTYPE.ESQL_UTINYINT_NULL:
                case SQLDA.SQLTYPE.ESQL_TINYINT:
                case SQLDA.SQLTYPE.ESQL_TINYINT_NULL:
                    // Tiny integers take no queued value and are written to the first byte of the
                    // host variable only.
                    tempUTinyInt = adoagetvutinyint(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
                    if (sqlind >= 0) {
                        sqldata.Bytes[sqldata.Index] = tempUTinyInt;
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_VARCHAR:
                case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
                    // The layout is a 2-byte Comp5 length followed by the data at Index+2. Unlike
                    // the fixed-text groups, queued diagnostics values are not used here, and the
                    // fetch is passed arraysize 0.
                    objectData = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                    if (objectData == null) {
                        return;
                    }
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        if (objectData is byte[]) {
                            temp = (byte[])objectData;
                            // Binary results longer than sqllen are cut to sqllen bytes and
                            // reported. Example: 12 bytes into sqllen 10 writes length 10, copies
                            // 10 bytes, and sets 01004 with SQLCODE 1, or 0 under SOLBENOR or the
                            // mainframe dialect.
                            if (temp.Length <= sqllen) {
                                sqldata.Put2Comp5((ushort)temp.Length);
                                Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 2, (int)temp.Length);
                            }
                            else {
                                sqldata.Put2Comp5((ushort)sqllen);
                                Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 2, sqllen);
                                // Truncation always sets SQLSTATE 01004. The SQLCODE is 0 for SOLBENOR
                                // and the mainframe dialect, and 1 otherwise.
                                errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                            }
                        }
                        else {
                            // Text here is not trimmed, so trailing spaces count toward the length
                            // prefix.
                            strTemp = (string)objectData;
                            int bytes = Encoding.Default.GetByteCount(strTemp);
                            if (isEBCDIC) {
                                if (ConvertDBCS == "Y") {
                                    // The DBCS path converts into a window that starts after the
                                    // prefix and lets the converter use up to sqllen * 2 bytes.
                                    // The prefix is then taken from the count it writes into
                                    // refbufCount, so it reflects the converted size, including
                                    // any shift bytes it adds.
                                    refbuf = new QuabeVex.COBOL.Program.Reference(bytes);
                                    refbuf2 = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 2, (int)sqldata.Length);
                                    QuabeVex.COBOL.Program.Reference refbufCount = new QuabeVex.COBOL.Program.Reference(4); // Points to area that will contain size
                                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(refbuf.Bytes, refbuf.Index, bytes, strTemp, currentInstance);
                                    QuabeVex.COBOL.Runtime.SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(refbuf, (uint)bytes, refbuf2, (uint)sqllen * 2, refbufCount);
                                    bytes = (int)refbufCount.Get4Comp5();
                                    sqldata.Put2Comp5((ushort)bytes);
                                }
                                else {
                                    // Without DBCS, the prefix is the Encoding.Default byte count
                                    // and the text is moved after it. Only those bytes are wrapped
                                    // in refbuf for the in-place EBCDIC conversion.
                                    sqldata.Put2Comp5((ushort)bytes);
                                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 2, bytes, strTemp, currentInstance);
                                    refbuf = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 2, bytes);
                                    oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, refbuf);
                                }
                            }
                            else {
                                // On non-EBCDIC hosts, the prefix and the moved data both use the
                                // byte count.
                                sqldata.Put2Comp5((ushort)bytes);
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 2, bytes, strTemp, currentInstance);
                            }
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL:
                case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL_NULL:
                case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR:
                case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR_NULL:
                    // Same layout as ESQL_VARCHAR, except the 2-byte length prefix is written with
                    // Put2CompX.
                    objectData = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                    if (objectData == null) {
                        return;
                    }
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        if (objectData is byte[]) {
                            temp = (byte[])objectData;
                            if (sqlind >= 0) {
                                if (temp.Length <= sqllen) {
                                    sqldata.Put2CompX((ushort)temp.Length);
                                    Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 2, (int)temp.Length);
                                }
                                else {
                                    sqldata.Put2CompX((ushort)sqllen);
                                    Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 2, sqllen);
                                    errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                                }
                            }
                        }
                        else {
                            strTemp = (string)objectData;
                            int bytes = Encoding.Default.GetByteCount(strTemp);
                            if (isEBCDIC) {
                                if (ConvertDBCS == "Y") {
                                    refbuf = new QuabeVex.COBOL.Program.Reference(bytes);
                                    refbuf2 = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 2, (int)sqldata.Length);
                                    QuabeVex.COBOL.Program.Reference refbufCount = new QuabeVex.COBOL.Program.Reference(4); // Points to area that will contain size
                                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(refbuf.Bytes, refbuf.Index, bytes, strTemp, currentInstance);
                                    QuabeVex.COBOL.Runtime.SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(refbuf, (uint)bytes, refbuf2, (uint)sqllen * 2, refbufCount);
                                    bytes = (int)refbufCount.Get4Comp5();
                                    sqldata.Put2CompX((ushort)bytes);
                                }
                                else {
                                    sqldata.Put2CompX((ushort)strTemp.Length);
                                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 2, bytes, strTemp, currentInstance);
                                    refbuf = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 2, bytes);
                                    oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (ushort)bytes, refbuf);
                                }
                            }
                            else {
                                sqldata.Put2CompX((ushort)strTemp.Length);
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 2, bytes, strTemp, currentInstance);
                            }
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.SQL_TYP_LONG:
                case SQLDA.SQLTYPE.SQL_TYP_NLONG:
                case SQLDA.SQLTYPE.ESQL_LONGVARCHAR:
                case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL:
                    // Long text: a 4-byte Comp5 length prefix, with the data at Index+4.
                    objectData = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                    if (objectData == null) {
                        return;
                    }
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        if (objectData is byte[]) {
                            temp = (byte[])objectData;
                            if (temp.Length <= sqllen) {
                                sqldata.Put4Comp5((uint)temp.Length);
                                Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 4, temp.Length);
                            }
                            else {
                                sqldata.Put4Comp5((uint)sqllen);
                                Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 4, sqllen);
                                errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                            }
                        }
                        else {
                            strTemp = (string)objectData;
                            int bytes = Encoding.Default.GetByteCount(strTemp);
                            if (isEBCDIC) {
                                if (ConvertDBCS == "Y") {
                                    // Here the staging buffer is sqllen long and the converter's
                                    // output limit is sqllen, not the sqllen * 2 used by the
                                    // 2-byte-prefix cases.
                                    refbuf = new QuabeVex.COBOL.Program.Reference(sqllen);
                                    refbuf2 = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 4, (int)sqldata.Length);
                                    QuabeVex.COBOL.Program.Reference refbufCount = new QuabeVex.COBOL.Program.Reference(4); // Points to area that will contain size
                                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(refbuf.Bytes, refbuf.Index, bytes, strTemp, currentInstance);
                                    QuabeVex.COBOL.Runtime.SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(refbuf, (uint)bytes, refbuf2, (uint)sqllen, refbufCount);
                                    bytes = (int)refbufCount.Get4Comp5();
                                    sqldata.Put4Comp5((uint)bytes);
                                }
                                else {
                                    sqldata.Put4Comp5((ushort)bytes);
                                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 4, bytes, strTemp, currentInstance);
                                    refbuf = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 4, bytes);
                                    oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, refbuf);
                                }
                            }
                            else {
                                // Non-EBCDIC long text is cut to sqllen bytes when longer.
                                // Example: sqllen 10 with 14 bytes of text writes prefix 10, moves
                                // the first 10 bytes, and records 01004.
                                if (bytes > sqllen) {
                                    bytes = sqllen;
                                    errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                                }
                                sqldata.Put4Comp5((uint)bytes);
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 4, bytes, strTemp, currentInstance);
                            }
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR:
                case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR_NULL:
                    // Same as the long-text group above, but every length prefix is written with
                    // Put4CompX.
                    objectData = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
                    if (objectData == null) {
                        return;
                    }
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        if (objectData is byte[]) {
                            temp = (byte[])objectData;
                            if (sqlind >= 0) {
                                if (temp.Length <= sqllen) {
                                    sqldata.Put4CompX((uint)temp.Length);
                                    Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 4, temp.Length);
                                }
                                else {
                                    sqldata.Put4CompX((uint)sqllen);
                                    Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 4, sqllen);
                                    errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                                }
                            }
                        }
                        else {
                            strTemp = (string)objectData;
                            int bytes = Encoding.Default.GetByteCount(strTemp);
                            if (isEBCDIC) {
                                if (ConvertDBCS == "Y") {
                                    refbuf = new QuabeVex.COBOL.Program.Reference(sqllen);
                                    refbuf2 = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 4, (int)sqldata.Length);
                                    QuabeVex.COBOL.Program.Reference refbufCount = new QuabeVex.COBOL.Program.Reference(4); // Points to area that will contain size
                                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(refbuf.Bytes, refbuf.Index, bytes, strTemp, currentInstance);
                                    QuabeVex.COBOL.Runtime.SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(refbuf, (uint)bytes, refbuf2, (uint)sqllen, refbufCount);
                                    bytes = (int)refbufCount.Get4Comp5();
                                    sqldata.Put4CompX((uint)bytes);
                                }
                                else {
                                    sqldata.Put4CompX((ushort)bytes);
                                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 4, bytes, strTemp, currentInstance);
                                    refbuf = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 4, bytes);
                                    oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, refbuf);
                                }
                            }
                            else {
                                if (bytes > sqllen) {
                                    bytes = sqllen;
                                    errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                                }
                                sqldata.Put4CompX((uint)bytes);
                                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 4, bytes, strTemp, currentInstance);
                            }
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_BINARY:
                case SQLDA.SQLTYPE.ESQL_BINARY_NULL:
                    // Fixed binary has no prefix. Shorter data overwrites only its own length and
                    // leaves the rest of the host variable as it was. Longer data is cut to
                    // sqllen, and unlike the other truncation sites, SQLCODE 1 is set whatever the
                    // dialect.
                    adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen, out temp, ref sqlind, (int)arraysize);
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        if (temp.Length <= sqllen) {
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index, (int)temp.Length);
                        }
                        else {
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index, sqllen);
                            errorHandler.setSQLError(1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_VARBINARY:
                case SQLDA.SQLTYPE.ESQL_VARBINARY_NULL:
                    // Varbinary asks the fetch for at most sqllen - 2 bytes and writes a 2-byte
                    // Comp5 length before the data.
                    adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen - 2, out temp, ref sqlind, (int)arraysize);
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        if (temp.Length <= sqllen) {
                            sqldata.Put2Comp5((ushort)temp.Length);
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 2, (int)temp.Length);
                        }
                        else {
                            sqldata.Put2Comp5((ushort)sqllen);
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 2, sqllen);
                            errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_LONGVARBINARY:
                case SQLDA.SQLTYPE.ESQL_LONGVARBINARY_NULL:
                    // Long varbinary asks for at most sqllen - 4 bytes and writes a 4-byte Comp5
                    // length before the data.
                    adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen - 4, out temp, ref sqlind, (int)arraysize);
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        if (temp.Length <= sqllen) {
                            sqldata.Put4Comp5((uint)temp.Length);
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 4, (int)temp.Length);
                        }
                        else {
                            sqldata.Put4Comp5((uint)sqllen);
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 4, sqllen);
                            errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_SQL_VARRAW:
                case SQLDA.SQLTYPE.ESQL_SQL_VARRAW_NULL:
                    // Varraw asks for sqllen - 2 bytes, like varbinary, but writes its 2-byte
                    // length with Put2CompX.
                    adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen - 2, out temp, ref sqlind, (int)arraysize);
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        if (temp.Length <= sqllen) {
                            sqldata.Put2CompX((ushort)temp.Length);
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 2, (int)temp.Length);
                        }
                        else {
                            sqldata.Put2CompX((ushort)sqllen);
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 2, sqllen);
                            errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_SQL_LONGVARRAW:
                case SQLDA.SQLTYPE.ESQL_SQL_LONGVARRAW_NULL:
                    // Long varraw asks for sqllen - 4 bytes and writes its 4-byte length with
                    // Put4CompX.
                    adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen - 4, out temp, ref sqlind, (int)arraysize);
                    // indicator < -1 means "do not move host variable"
                    if (sqlind >= 0) {
                        if (temp.Length <= sqllen) {
                            sqldata.Put4CompX((uint)temp.Length);
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 4, (int)temp.Length);
                        }
                        else {
                            sqldata.Put4CompX((uint)sqllen);
                            Array.Copy(temp, 0, sqldata.Bytes, sqldata.Index + 4, sqllen);
                            errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                case SQLDA.SQLTYPE.ESQL_SQL_NCLOB: {
                        // For these object types the host variable is read, not written. Its
                        // 4-byte value is taken as an object id, and the statement's object at
                        // this position is assigned to that id on the current connection. Without
                        // a statement for data, nothing happens.
                        if (statementForData != null) {
                            QuabeVex.COBOL.Program.Reference oracleObjectId = sqldata;
                            int oracleObject = (int)oracleObjectId.Get4Comp5();
                            Object oHandle = statementForData.getOracleObject(sqlvar_index, (SQLDA.SQLTYPE)sqltype);
                            currentConnection.AssignOracleObject(oracleObject, oHandle, (SQLDA.SQLTYPE)sqltype);
                        }
                     }
                     break;

                case SQLDA.SQLTYPE.ESQL_DATE_REC:
                case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL: {
                        // Date records are three 2-byte Comp5 fields at offsets 0, 2 and 4 holding
                        // year, month and day; they are written only when sqlind is non-negative.
                        DateTime dateValue = adoagetvdatetime(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, (int)arraysize);
                        if (sqlind >= 0) {
                            sqldata.Put2Comp5(0, (ushort)dateValue.Year);
                            sqldata.Put2Comp5(2, (ushort)dateValue.Month);
                            sqldata.Put2Comp5(4, (ushort)dateValue.Day);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_TIME_REC:
                case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL: {
                        // Time records use the same three-field layout, holding hour, minute and
                        // second.
                        DateTime timeValue = adoagetvdatetime(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, (int)arraysize);
                        if (sqlind >= 0) {
                            sqldata.Put2Comp5(0, (ushort)timeValue.Hour);
                            sqldata.Put2Comp5(2, (ushort)timeValue.Minute);
                            sqldata.Put2Comp5(4, (ushort)timeValue.Second);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL: {
                        // Timestamp records are 16 bytes: six 2-byte fields for date and time,
                        // then a 4-byte fraction at offset 12.
                        DateTime tsDtValue = adoagetvdatetime(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, (int)arraysize);
                        if (sqlind >= 0) {
                            sqldata.Put2Comp5(0, (ushort)tsDtValue.Year);
                            sqldata.Put2Comp5(2, (ushort)tsDtValue.Month);
                            sqldata.Put2Comp5(4, (ushort)tsDtValue.Day);
                            sqldata.Put2Comp5(6, (ushort)tsDtValue.Hour);
                            sqldata.Put2Comp5(8, (ushort)tsDtValue.Minute);
                            sqldata.Put2Comp5(10, (ushort)tsDtValue.Second);
                            // Ticks count 100 ns units, so the remainder modulo TicksPerSecond
                            // times 100 gives nanoseconds. For example, 2,500,000 ticks past the
                            // second store 250,000,000. The largest remainder, 9,999,999, gives
                            // 999,999,900, which fits the uint.
                            sqldata.Put4Comp5(12, (uint)(tsDtValue.Ticks % TimeSpan.TicksPerSecond) * 100); // The fraction of a second in nanoseconds
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC_NULL: {
                        // Offset timestamps extend the 16-byte timestamp layout to 20 bytes, with
                        // the offset's hours at 16 and minutes at 18.
                        DateTimeOffset tsOffsetValue = adoagetvdatetimeoffset(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, (int)arraysize);
                        if (sqlind >= 0) {
                            sqldata.Put2Comp5(0, (ushort)tsOffsetValue.Year);
                            sqldata.Put2Comp5(2, (ushort)tsOffsetValue.Month);
                            sqldata.Put2Comp5(4, (ushort)tsOffsetValue.Day);
                            sqldata.Put2Comp5(6, (ushort)tsOffsetValue.Hour);
                            sqldata.Put2Comp5(8, (ushort)tsOffsetValue.Minute);
                            sqldata.Put2Comp5(10, (ushort)tsOffsetValue.Second);
                            sqldata.Put4Comp5(12, (uint)(tsOffsetValue.Ticks % TimeSpan.TicksPerSecond) * 100); // The fraction of a second in nanoseconds
                            sqldata.Put2Comp5(16, (ushort)tsOffsetValue.Offset.Hours);
                            sqldata.Put2Comp5(18, (ushort)tsOffsetValue.Offset.Minutes);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_GRAPHIC:
                case SQLDA.SQLTYPE.ESQL_GRAPHIC_NULL:
                    // Graphic lengths count double-byte characters, so every buffer and move spans
                    // sqllen * 2 bytes; for example, sqllen 10 gives a 20-byte field. The text is
                    // laid out as alphanumeric in a temporary buffer, then moved into the host
                    // variable as DBCS.
                    strTemp = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen * 2, ref sqlind, 0);
                    if (sqlind >= 0) {
                        byte[] tmpbuf = new byte[sqllen * 2];
                        QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(tmpbuf, 0, sqllen * 2, strTemp, currentInstance);
                        QuabeVex.COBOL.Program.DBCS.MoveAlphaToDbcs(tmpbuf, 0, sqldata.Bytes, sqldata.Index, sqllen * 2, sqllen * 2, true);
                        if (isEBCDIC) {
                            // When isEBCDIC is set, the whole sqllen * 2 area is converted from PC
                            // DBCS to EBCDIC DBCS in place.
                            oesqlebc(EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, (uint)(sqllen * 2), sqldata);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_VARGRAPH:
                case SQLDA.SQLTYPE.ESQL_VARGRAPH_NULL: {
                        // Vargraphic writes a 2-byte Comp5 prefix holding the character count from
                        // strTemp.Length. It then moves DBCS data to Index+2, using the
                        // Encoding.Default byte count as the source length.
                        strTemp = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen * 2, ref sqlind, 0);
                        int bytes = Encoding.Default.GetByteCount(strTemp);
                        sqldata.Put2Comp5((ushort)strTemp.Length);
                        if (sqlind >= 0) {
                            byte[] tmpbuf = new byte[sqllen * 2];
                            QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(tmpbuf, 0, sqllen * 2, strTemp, currentInstance);
                            QuabeVex.COBOL.Program.DBCS.MoveAlphaToDbcs(tmpbuf, 0, sqldata.Bytes, sqldata.Index + 2, bytes, sqllen * 2, true);
                        }
                        if (isEBCDIC) {
                            // The EBCDIC conversion covers the full sqllen * 2 data area after the
                            // prefix, not just the bytes moved.
                            QuabeVex.COBOL.Program.Reference wsDbcsData = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 2, (int)(sqllen * 2));
                            oesqlebc(EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, (uint)(sqllen * 2), wsDbcsData);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_LONGRAPH:
                case SQLDA.SQLTYPE.ESQL_LONGRAPH_NULL: {
                        // Long graphic follows the vargraphic steps, with a 4-byte prefix and the
                        // data at Index+4.
                        strTemp = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen * 2, ref sqlind, 0);
                        int bytes = Encoding.Default.GetByteCount(strTemp);
                        sqldata.Put4Comp5((uint)strTemp.Length);
                        if (sqlind >= 0) {
                            byte[] tmpbuf = new byte[sqllen * 2];
                            QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(tmpbuf, 0, sqllen * 2, strTemp, currentInstance);
                            QuabeVex.COBOL.Program.DBCS.MoveAlphaToDbcs(tmpbuf, 0, sqldata.Bytes, sqldata.Index + 4, bytes, sqllen * 2, true);
                        }
                        if (isEBCDIC) {
                            QuabeVex.COBOL.Program.Reference wsDbcsData = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 4, (int)(sqllen * 2));
                            oesqlebc(EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, (uint)(sqllen * 2), wsDbcsData);
                        }
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_NATIONAL:
                case SQLDA.SQLTYPE.ESQL_NATIONAL_NULL:
                    // National text is moved with MoveStringToNational across sqllen * 2 bytes,
                    // passing portableUnicode; there is no length prefix.
                    strTemp = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen * 2, ref sqlind, 0);
                    if (sqlind >= 0) {
                        QuabeVex.COBOL.Program.Helper.MoveStringToNational(sqldata.Bytes, sqldata.Index, (int)(sqllen * 2), strTemp, portableUnicode);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_VARNATIONAL:
                case SQLDA.SQLTYPE.ESQL_VARNATIONAL_NULL:
                    // Varnational writes the data at Index+2 first and then a 2-byte prefix
                    // holding the character count.
                    strTemp = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen * 2, ref sqlind, 0);
                    if (sqlind >= 0) {
                        QuabeVex.COBOL.Program.Helper.MoveStringToNational(sqldata.Bytes, sqldata.Index + 2, (int)(sqllen * 2), strTemp, portableUnicode);
                        sqldata.Put2Comp5((ushort)strTemp.Length);
                    }
                    break;

                case SQLDA.SQLTYPE.ESQL_DBCLOB:
                case SQLDA.SQLTYPE.ESQL_DBCLOB_NULL:
                case SQLDA.SQLTYPE.ESQL_LONGVARNATIONAL:
                case SQLDA.SQLTYPE.ESQL_LONGVARNATIONAL_NULL:
                    // DBCLOB and long varnational follow the varnational steps, with the data at
                    // Index+4 and a 4-byte prefix.
                    strTemp = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen * 2, ref sqlind, 0);
                    if (sqlind >= 0) {
                        QuabeVex.COBOL.Program.Helper.MoveStringToNational(sqldata.Bytes, sqldata.Index + 4, (int)(sqllen * 2), strTemp, portableUnicode);
                        sqldata.Put4Comp5((uint)strTemp.Length);
                    }
                    break;

                default:
                    break;
            }
        }
	}
}
