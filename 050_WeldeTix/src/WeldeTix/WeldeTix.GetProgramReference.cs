/*
 * Copies one fetched column value, or one queued diagnostics item, into a COBOL host variable held
 * as a byte Reference, laid out by its SQLDA type code. The method first filters out calls that
 * must write nothing: rowset cursors past their last row, allocate calls, an empty diagnostics
 * queue, no-data states and failed variable-index mapping. It then masks the type code, splits
 * sqllen into precision and scale, and switches on the type. Each case picks a typed fetch helper
 * (adoagetvstringdata, adoagetvinteger, sqlagetvdecimal and so on) and a writer for the host
 * layout, adding length prefixes, EBCDIC or DBCS conversion and truncation states. Results come
 * back through sqldata, the ref sqlind indicator and errorHandler, not through a return value.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using QuabeVex.COBOL.Program;
using System.Text;
using QuabeVex.COBOL.Runtime;
using Microsoft.Win32;

namespace WeldeTix
{
	public partial class WeldeTix
	{
		/// <summary>
		/// Get variable (SQLGETVPGMREF)
		/// </summary>
		/// <param Name="sqlda_id">SQLDA to be used. SQLA_DEFAULT_SQLDA if not specified by translator.</param>
		/// <param Name="sqlvar_index">Variable number (0..number of variables)</param>
		/// <param Name="sqltype">Variable type</param>
		/// <param Name="sqllen">Length and precision for decimal</param>
		/// <param Name="sqldata">Reference to the data to receive</param>
		/// <param Name="sqlind">Reference to host variable value (if NULL then use SQLIND_IS_NULL)</param>
		/// <param Name="arraysize">Maximum number of variables in array (not rowset) host variables</param>
		public void adoagetvpgmref(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, QuabeVex.COBOL.Program.Reference sqldata, ref short sqlind, int arraysize)
		{
			// Byte length of the text being stored; in the DBCS branches it is replaced by the
			// length the converter reports.
			int tempStrLen;
			// Holds the item taken from pendingResults on a diagnostics call; when it is set, the
			// string and integer cases convert it with forceString or forceInt instead of fetching
			// from the statement. Several cases also reuse it to hold the fetched object.
			object forcedVariable = null;

			// Keeps the flag bits above the low twelve, which the masking below drops; the integer
			// cases later test bit 0x2000 of this copy to choose between the Comp5 and CompX
			// writers.
			short storedSqlType = sqltype;
			// Only the low 12 bits select the switch case, so a flagged and an unflagged code
			// reach the same case; e.g. 0x2000 | x and x both become x.
			sqltype = (short)(sqltype & 0xFFF);

			// On a rowset cursor, a current row at or past the rowset size (row 10 of a 10-row
			// set) or an empty rowset ends the call with SQL code 101 and state 00000, and nothing
			// is written.
			if (isRowsetCursor && (getStatementForData().CurrentRow >= actualRowsetSize || actualRowsetSize == 0))
			{
				errorHandler.setSQLError(101, "00000");
				return;
			}
			// After an allocate call the host variable only receives OracleObjectId as a 4-byte
			// Comp5 value; no column is read.
			if (lastCall == SQLA_ORACLE_ALLOCATE) {
				sqldata.Put4Comp5((uint)OracleObjectId);
				return;
			}

			int n, dec;
			SQLDA.SQLTYPE t;

			// Diagnostics results are consumed in order from the front of pendingResults, one per
			// call, so the next call gets the next item; an empty queue returns with sqldata and
			// sqlind untouched.
			if (lastCall == SQLA_GET_DIAGNOSTICS)
			{
				if (pendingResults.Count == 0)
					return;
				forcedVariable = pendingResults[0];
				pendingResults.RemoveAt(0);
				// The indicator is set to 0 for a diagnostics item, so the type cases below treat
				// the value as present.
				sqlind = 0;
			}
			else
			{
				// Nothing is written when the last operation found no data, or when the SQLDA is
				// filled from a descriptor source but no statement is open (connect calls
				// excepted).
				if (SQLCode == SQLCode_h.SQLNODATA ||
					(SQLDAs[sqlda_id].dataSource == SQLDA.DATASOURCE.SRC_SQLDA && 
					lastCall != SQLA_CONNECT &&
					statementForData == null
				))
					return; 

				// Ordinary fetches map the caller's variable number through correctVarIndex and
				// read the indicator; ASSOCIATE calls skip both and accept only result-set locator
				// host variables.
				if (lastCall != SQLA_ASSOCIATE)
				{
					short newIndex = correctVarIndex(sqlvar_index);
					// A negative mapped index stops the call: -100 returns silently, and any other
					// value records error -1 / IM001 only if SQLCode is not already negative, so
					// an earlier error is not overwritten.
					if (newIndex < 0)
					{
						if (newIndex == -100)
							return;
						if (errorHandler.SQLCode >= 0)
							errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
						return;
					}
					// sqlagetind gives the indicator for the mapped column: -1 returns at once
					// with sqldata unchanged, and 1 is treated as a nulled host variable, returned
					// as success with indicator 0.
					sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
					if (sqlind == -1) 
						return;
					if (sqlind == 1)// Host variable is nulled...  Return success/zero
					{
						sqlind = 0;
						return;
					}
				}
				else if (sqltype != (short)SQLDA.SQLTYPE.ESQL_RESULT_SET_LOCATOR)
				{
					// The reported variable number is 1-based (sqlvar_index + 1) and is passed
					// along with xCallIterationCount.
					errorHandler.setSQLError(-20005, "IM995", "IDS_SQL_MSG_WRONG_HVAR_TYPE", sqlvar_index + 1, xCallIterationCount);
					return;
				}
			}

			// sqllen packs two bytes for numeric types: e.g. sqllen 0x0207 gives n = 7 digits and
			// dec = 2 decimals. String and binary cases use the whole sqllen as a byte length
			// instead.
			n = (sqllen & 0xFF); // precision (number of BCD digits)
			dec = (sqllen >> 8) & 0xFF; // number of decimals

			t = (SQLDA.SQLTYPE)sqltype;
			switch (t)
			{
			// Fixed-length character layouts: the value is right-trimmed and moved into exactly
			// sqllen bytes at sqldata.Index, with no length prefix.
			case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
			case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
			case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
			case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
			case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
			case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
			case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR:
			case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR_NULL:
			case SQLDA.SQLTYPE.ESQL_CHARVARYING:
			case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
			case SQLDA.SQLTYPE.ESQL_CHAR:
			case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
			case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
			case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
			case SQLDA.SQLTYPE.SQL_TYP_CSTR:
			case SQLDA.SQLTYPE.SQL_TYP_NCSTR:
				{
					// A diagnostics item is converted with forceString; otherwise the column is
					// fetched, with arraysize passed through.
					if (forcedVariable != null)
						forcedVariable = forceString(forcedVariable);
					else
						forcedVariable = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
								
					// A null object from the fetch returns immediately; a byte array is turned
					// into hex text so binary columns can still fill a character field.
					if (forcedVariable == null)
						return;
					else if (forcedVariable is byte[])
					{
						forcedVariable = ByteArrayToHexString((byte[])forcedVariable);
					}
					
					if (sqlind < 0 || forcedVariable == null)
						break;
					// Trailing spaces are dropped before the move; the byte count uses
					// Encoding.Default, so a multibyte character counts for more than one byte.
					string s = ((string)forcedVariable).TrimEnd(' ');
					tempStrLen = Encoding.Default.GetByteCount(s);
					// The DBCS converter runs only when the host is EBCDIC and ConvertDBCS is "Y";
					// otherwise the text is moved as single-byte data and, on EBCDIC hosts,
					// translated in place over all sqllen bytes.
					if (!isEBCDIC || ConvertDBCS != "Y")
					{
						Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, s, currentInstance);	
						if (isEBCDIC)
						{
							oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, sqldata);
						}
					}
					else
					{
						// DBCS route: the text is staged in a tempStrLen-byte buffer, the
						// destination is pre-filled with byte 0x0e over sqllen bytes, and
						// CBL_DBCS_ASC_2_EBC_ADDSOSI writes the converted text into sqldata; a
						// null Reference is passed for the length output, so no converted length
						// comes back here.
						QuabeVex.COBOL.Program.Reference src = new QuabeVex.COBOL.Program.Reference(tempStrLen);
						QuabeVex.COBOL.Program.Reference nullReference = QuabeVex.COBOL.Program.Reference.getNull();
						Helper.MoveStringToAlpha(src.Bytes, src.Index, tempStrLen, s, currentInstance);
						sqldata.FillBytes((byte)0x0e, sqllen);
						SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(src, (uint)tempStrLen, sqldata, (uint)sqllen, nullReference);
					}
					break;
				}
			case SQLDA.SQLTYPE.ESQL_GRAPHIC:
			case SQLDA.SQLTYPE.ESQL_GRAPHIC_NULL:
				{
					// sqllen counts two-byte graphic characters, so the fetch and buffers use
					// sqllen*2 bytes; e.g. sqllen 10 gives a 20-byte field.
					string s = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen*2, ref sqlind, 0);
					if (sqlind < 0) // Null indicator or other error
						break;
					// The string is first moved into a scratch buffer of sqllen*2 bytes and then
					// copied into sqldata by DBCS.MoveAlphaToDbcs; on EBCDIC hosts the DBCS
					// PC-to-EBCDIC translation is applied afterwards.
					byte [] dd = new byte[sqllen*2];
					Helper.MoveStringToAlpha(dd, 0, sqllen*2, s, currentInstance);
					DBCS.MoveAlphaToDbcs(dd, 0, sqldata.Bytes, sqldata.Index, sqllen*2, sqllen*2, true);

					if (isEBCDIC)
					{
						oesqlebc(EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, (uint)sqllen*2, sqldata);
					}
				}
				break;
			// SQL_STRING fields hold null-terminated text within sqllen bytes.
			case SQLDA.SQLTYPE.ESQL_SQL_STRING:
			case SQLDA.SQLTYPE.ESQL_SQL_STRING_NULL:
				{
					if (forcedVariable != null)
						forcedVariable = forceString(forcedVariable);
					else
						forcedVariable = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
					
					if (forcedVariable == null)
						return;

					if (sqlind < 0 || forcedVariable == null)
						break;
					string t_forcedVariable = ((string)forcedVariable).TrimEnd(' ');
					tempStrLen = Encoding.Default.GetByteCount(t_forcedVariable);
					// Characters are dropped from the end until the byte count is below sqllen,
					// leaving room for the terminator; e.g. sqllen 5 and "HELLO" (5 bytes) becomes
					// "HELL", and "HELL" plus the terminator fills the 5 bytes. No truncation
					// state is set for this cut.
					while (tempStrLen >= sqllen)
					{
						t_forcedVariable = t_forcedVariable.Substring(0, t_forcedVariable.Length - 1);
						tempStrLen = Encoding.Default.GetByteCount(t_forcedVariable);
					}
					t_forcedVariable += "\0";

					// Uses the same two output routes as the fixed character case; tempStrLen here
					// was counted before the terminator was appended.
					if (!isEBCDIC || ConvertDBCS != "Y")
					{
						Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, t_forcedVariable, currentInstance);	
						if (isEBCDIC)
						{
							oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, sqldata);
						}
					}
					else
					{
						QuabeVex.COBOL.Program.Reference src = new QuabeVex.COBOL.Program.Reference(tempStrLen);
						QuabeVex.COBOL.Program.Reference nullReference = QuabeVex.COBOL.Program.Reference.getNull();
						Helper.MoveStringToAlpha(src.Bytes, src.Index, tempStrLen, t_forcedVariable, currentInstance);
						sqldata.FillBytes((byte)0x0e, sqllen);
						SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(src, (uint)tempStrLen, sqldata, (uint)sqllen, nullReference);
					}
				}
				break;
			// Unsigned integer cases: a diagnostics item goes through forceInt, otherwise the
			// typed fetch is called with length 8; the value is written as its unsigned bit
			// pattern, so a negative value becomes a large unsigned one.
			case SQLDA.SQLTYPE.ESQL_UBIGINT:
			case SQLDA.SQLTYPE.ESQL_UBIGINT_NULL:
				{
					long val;
					if (forcedVariable != null)
						val = (long)forceInt(forcedVariable);
					else
						val = adoagetvbigint(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
					
					// A negative indicator from the fetch leaves the host variable untouched; the
					// same check guards every typed write below.
					if (sqlind < 0)
						break;
					// Bit 0x2000 of the unmasked type picks the writer: clear uses Put8Comp5, set
					// uses Put8CompX.
					if ((storedSqlType & 0x2000) == 0)
						sqldata.Put8Comp5((ulong)val);
					else
						sqldata.Put8CompX((ulong)val);
				}
				break;
			case SQLDA.SQLTYPE.ESQL_UINTEGER:
			case SQLDA.SQLTYPE.ESQL_UINTEGER_NULL:
				{
					int val;
					if (forcedVariable != null)
						val = forceInt(forcedVariable);
					else
						val = adoagetvinteger(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);

					if (sqlind < 0)
						break;
					if ((storedSqlType & 0x2000) == 0)
						sqldata.Put4Comp5((uint)val);
					else
						sqldata.Put4CompX((uint)val);
				}
				break;
			case SQLDA.SQLTYPE.ESQL_USMALLINT:
			case SQLDA.SQLTYPE.ESQL_USMALLINT_NULL:
				{
					short val;
					if (forcedVariable != null)
						val = (short)forceInt(forcedVariable);
					else
						val = adoagetvsmallint(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
					
					if (sqlind < 0)
						break;
					if ((storedSqlType & 0x2000) == 0)
						sqldata.Put2Comp5((ushort)val);
					else
						sqldata.Put2CompX((ushort)val);
				}
				break;
			case SQLDA.SQLTYPE.ESQL_UTINYINT:
			case SQLDA.SQLTYPE.ESQL_UTINYINT_NULL:
				{
					// The tiny-integer cases always fetch and ignore any diagnostics item, writing
					// one byte at sqldata.Index.
					byte val = adoagetvutinyint(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
					
					if (sqlind < 0)
						break;
					sqldata.Bytes[sqldata.Index] = val;
				}
				break;
			// Display-numeric cases test the indicator before the value is fetched, so the check
			// sees the value from sqlagetind or the diagnostics path, not from this fetch.
			case SQLDA.SQLTYPE.ESQL_UDISP_UNSIGN:
			case SQLDA.SQLTYPE.ESQL_NUDISP_UNSIGN:
				{
					decimal newDec;
					if (sqlind < 0)
						break;
					if (forcedVariable != null)
						newDec = (decimal)forceInt(forcedVariable);
					else
						newDec = sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);

					// Precision selects the storer: fewer than 9 digits use the 32-bit conversion,
					// otherwise the 64-bit one; e.g. n = 7 uses Store32bitU and n = 12 uses
					// Store64bitU. -dec is passed as the scale argument.
					if (n < 9)
						Display.Store32bitU(BigDecimal.ConvertDecimalToInt(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
					else
						Display.Store64bitU(BigDecimal.ConvertDecimalToLong(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
				}
				break;
			// Same flow as the unsigned display case; only the sign layout of the Display storer
			// differs, here leading separate.
			case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_SEP:
			case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_SEP:
				{
					decimal newDec;
					if (sqlind < 0)
						break;
					if (forcedVariable != null)
						newDec = (decimal)forceInt(forcedVariable);
					else
						newDec = sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
					if (n < 9)
						Display.Store32bitLS(BigDecimal.ConvertDecimalToInt(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
					else
						Display.Store64bitLS(BigDecimal.ConvertDecimalToLong(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
				}
				break;
			// Same flow with a trailing separate sign.
			case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_SEP:
			case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_SEP:
				{
					decimal newDec;
					if (sqlind < 0)
						break;
					if (forcedVariable != null)
						newDec = (decimal)forceInt(forcedVariable);
					else
						newDec = sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
					if (n < 9)
						Display.Store32bitTS(BigDecimal.ConvertDecimalToInt(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
					else
						Display.Store64bitTS(BigDecimal.ConvertDecimalToLong(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
				}
				break;
			// Same flow with a leading included sign.
			case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_INC:
			case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_INC:
				{
					decimal newDec;
					if (sqlind < 0)
						break;
					if (forcedVariable != null)
						newDec = (decimal)forceInt(forcedVariable);
					else
						newDec = sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
					if (n < 9)
						Display.Store32bitLI(BigDecimal.ConvertDecimalToInt(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
					else
						Display.Store64bitLI(BigDecimal.ConvertDecimalToLong(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
				}
				break;
			// Same flow with a trailing included sign.
			case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_INC:
			case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_INC:
				{
					decimal newDec;
					if (sqlind < 0)
						break;
					if (forcedVariable != null)
						newDec = (decimal)forceInt(forcedVariable);
					else
						newDec = sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
					if (n < 9)
						Display.Store32bitTI(BigDecimal.ConvertDecimalToInt(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
					else
						Display.Store64bitTI(BigDecimal.ConvertDecimalToLong(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
				}
				break;
			// VARCHAR layout: a 2-byte Comp5 length prefix followed by the data at Index+2.
			case SQLDA.SQLTYPE.ESQL_VARCHAR:
			case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
				{
					forcedVariable = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);

					// A null object returns at once; a negative indicator skips the write.
					if (forcedVariable == null)
						return;
					else if (sqlind < 0)
						break;
					// Binary data is copied raw; if longer than sqllen only sqllen bytes are kept,
					// e.g. 12 bytes into sqllen 10 stores prefix 10. The truncation state is set
					// with SQLOK under isSOLBENOR or the mainframe dialect and with SQLWARNING
					// otherwise.
					if (forcedVariable is byte[])
					{
						byte[] data = (byte[])forcedVariable;

						if (sqlind < 0)
							break;
						if (data.Length <= sqllen)
						{
							sqldata.Put2Comp5((ushort)data.Length);
							Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 2, data.Length);
						}
						else
						{
							sqldata.Put2Comp5((ushort)sqllen);
							Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 2, sqllen);
							errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index+1, xCallIterationCount);
						}
						break;
					}
					// Text is written with its Encoding.Default byte count as the prefix, then
					// translated to EBCDIC in place on EBCDIC hosts.
					string t_forcedVariable = (string)forcedVariable;
					tempStrLen = Encoding.Default.GetByteCount(t_forcedVariable);
					if (!isEBCDIC || ConvertDBCS != "Y")
					{
						sqldata.Put2Comp5((ushort)tempStrLen);
						Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 2, tempStrLen, t_forcedVariable, currentInstance);	
						if (isEBCDIC)
						{
							QuabeVex.COBOL.Program.Reference tmp = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 2, tempStrLen);
							oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, tmp);
						}
					}
					else
					{
						// In the DBCS route the converter writes after the prefix and reports its
						// output length in the 4-byte plen, which is then stored as the prefix, so
						// the prefix matches the converted bytes rather than tempStrLen.
						QuabeVex.COBOL.Program.Reference src = new QuabeVex.COBOL.Program.Reference(tempStrLen);
						QuabeVex.COBOL.Program.Reference dst = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index+2, sqldata.Length);
						QuabeVex.COBOL.Program.Reference plen = new QuabeVex.COBOL.Program.Reference(4);
						Helper.MoveStringToAlpha(src.Bytes, src.Index, tempStrLen, t_forcedVariable, currentInstance);
						SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(src, (uint)tempStrLen, dst, (uint)sqllen*2, plen);
						tempStrLen = (int)plen.Get4Comp5();
						sqldata.Put2Comp5((UInt16)tempStrLen);
					}
				}
				break;
			// Same flow as ESQL_VARCHAR, but the 2-byte prefix is written with Put2CompX and the
			// EBCDIC translation covers only tempStrLen bytes.
			case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL:
			case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL_NULL:
			case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR:
			case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR_NULL:
				{
					forcedVariable = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);

					if (forcedVariable == null)
						return;
					else if (sqlind < 0)
						break;
					if (forcedVariable is byte[])
					{
						byte[] data = (byte[])forcedVariable;

						if (sqlind < 0)
							break;
						if (data.Length <= sqllen)
						{
							sqldata.Put2CompX((ushort)data.Length);
							Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 2, data.Length);
						}
						else
						{
							sqldata.Put2CompX((ushort)sqllen);
							Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 2, sqllen);
							errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index+1, xCallIterationCount);
						}
						break;
					}
					string t_forcedVariable = (string)forcedVariable;
					tempStrLen = Encoding.Default.GetByteCount(t_forcedVariable);
					if (!isEBCDIC || ConvertDBCS != "Y")
					{
						sqldata.Put2CompX((ushort)tempStrLen);
						Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 2, tempStrLen, t_forcedVariable, currentInstance);
						if (isEBCDIC)
						{
							QuabeVex.COBOL.Program.Reference tmp = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 2, tempStrLen);
							oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)tempStrLen, tmp);
						}
					}
					else
					{
						QuabeVex.COBOL.Program.Reference src = new QuabeVex.COBOL.Program.Reference(tempStrLen);
						QuabeVex.COBOL.Program.Reference dst = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index+2, sqldata.Length);
						QuabeVex.COBOL.Program.Reference plen = new QuabeVex.COBOL.Program.Reference(4);
						Helper.MoveStringToAlpha(src.Bytes, src.Index, tempStrLen, t_forcedVariable, currentInstance);
						SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(src, (uint)tempStrLen, dst, (uint)sqllen*2, plen);
						tempStrLen = (int)plen.Get4Comp5();
						sqldata.Put2CompX((UInt16)tempStrLen);
					}
				}
				break;
			// VARGRAPH writes s.Length, a character count, as a 2-byte prefix before sqlind is
			// checked; the EBCDIC translation of the sqllen*2 data bytes also runs whatever the
			// indicator is.
			case SQLDA.SQLTYPE.ESQL_VARGRAPH:
			case SQLDA.SQLTYPE.ESQL_VARGRAPH_NULL:
				{
					string s = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen*2, ref sqlind, 0);
					// tempStrLen, a byte count, limits the DBCS move while the prefix holds
					// characters, so the two differ for multibyte text.
					tempStrLen = Encoding.Default.GetByteCount(s);
					sqldata.Put2Comp5((UInt16)s.Length);
					if (sqlind >= 0) 
					{
						byte [] dd = new byte[sqllen*2];
						Helper.MoveStringToAlpha(dd, 0, sqllen*2, s, currentInstance);
						DBCS.MoveAlphaToDbcs(dd, 0, sqldata.Bytes, sqldata.Index + 2, tempStrLen, sqllen*2, true);
					}

					if (isEBCDIC)
					{
						QuabeVex.COBOL.Program.Reference tmp = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 2, sqllen*2);
						oesqlebc(EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, (uint)sqllen*2, tmp);
					}
				}
				break;
			// LONGRAPH uses a 4-byte Comp5 character-count prefix and data from Index+4; otherwise
			// as VARGRAPH.
			case SQLDA.SQLTYPE.ESQL_LONGRAPH:
			case SQLDA.SQLTYPE.ESQL_LONGRAPH_NULL:
				{
					string s = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen*2, ref sqlind, 0);
					tempStrLen = Encoding.Default.GetByteCount(s);
					sqldata.Put4Comp5((UInt32)s.Length);
					if (sqlind >= 0) 
					{
						byte [] dd = new byte[sqllen*2];
						Helper.MoveStringToAlpha(dd, 0, sqllen*2, s, currentInstance);
						DBCS.MoveAlphaToDbcs(dd, 0, sqldata.Bytes, sqldata.Index + 4, tempStrLen, sqllen*2, true);
					}

					if (isEBCDIC)
					{
						QuabeVex.COBOL.Program.Reference tmp = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 4, sqllen*2);
						oesqlebc(EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, (uint)sqllen * 2, tmp);
					}
				}
				break;
			// National graphic cases store the string as national data with MoveStringToNational
			// over sqllen*2 bytes, passing portableUnicode; there is no EBCDIC step.
			case SQLDA.SQLTYPE.ESQL_GRAPHIC_NSTRING:
			case SQLDA.SQLTYPE.ESQL_GRAPHIC_NSTRING_NULL:
				{
					string s = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen*2, ref sqlind, 0);
					if (sqlind < 0) // Null indicator or other error
						break;
					Helper.MoveStringToNational(sqldata.Bytes, sqldata.Index, sqllen*2, s, portableUnicode);
				}
				break;
			// The data goes to Index+2 first, then the s.Length character count is written into
			// the 2-byte prefix at offset 0.
			case SQLDA.SQLTYPE.ESQL_VARGRAPH_NSTRING:
			case SQLDA.SQLTYPE.ESQL_VARGRAPH_NSTRING_NULL:
				{
					string s = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen*2, ref sqlind, 0);
					if (sqlind < 0) // Null indicator or other error
						break;
					Helper.MoveStringToNational(sqldata.Bytes, sqldata.Index + 2, sqllen*2, s, portableUnicode);
					sqldata.Put2Comp5((UInt16)s.Length);
				}
				break;
			// Same as the varying national case, with a 4-byte prefix and data at Index+4.
			case SQLDA.SQLTYPE.ESQL_DBCLOB:
			case SQLDA.SQLTYPE.ESQL_DBCLOB_NULL:
			case SQLDA.SQLTYPE.ESQL_LONGVARGRAPH_NSTRING:
			case SQLDA.SQLTYPE.ESQL_LONGVARGRAPH_NSTRING_NULL:
				{
					string s = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen*2, ref sqlind, 0);
					if (sqlind < 0) // Null indicator or other error
						break;
					Helper.MoveStringToNational(sqldata.Bytes, sqldata.Index + 4, sqllen*2, s, portableUnicode);
					sqldata.Put4Comp5((UInt32)s.Length);
				}
				break;
			// Date record: year, month and day as three 2-byte Comp5 fields at offsets 0, 2 and 4.
			case SQLDA.SQLTYPE.ESQL_DATE_REC:
			case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
				{
					DateTime d = adoagetvdatetime(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
							
					if (sqlind < 0)
						break;
					sqldata.Put2Comp5(0, (UInt16)d.Year);
					sqldata.Put2Comp5(2, (UInt16)d.Month);
					sqldata.Put2Comp5(4, (UInt16)d.Day);
						
					break;
				}
			// Time record: hour, minute and second at offsets 0, 2 and 4; fractions of a second
			// are not stored.
			case SQLDA.SQLTYPE.ESQL_TIME_REC:
			case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
				{
					DateTime d = adoagetvdatetime(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
							
					if (sqlind < 0)
						break;
					sqldata.Put2Comp5(0, (UInt16)d.Hour);
					sqldata.Put2Comp5(2, (UInt16)d.Minute);
					sqldata.Put2Comp5(4, (UInt16)d.Second);
						
					break;
				}
			// Timestamp record: six 2-byte fields at offsets 0 to 10, then a 4-byte fraction at
			// offset 12, 16 bytes in all.
			case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
			case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
				{
					DateTime d = adoagetvdatetime(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
							
					if (sqlind < 0)
						break;
					sqldata.Put2Comp5(0, (UInt16)d.Year);
					sqldata.Put2Comp5(2, (UInt16)d.Month);
					sqldata.Put2Comp5(4, (UInt16)d.Day);
					sqldata.Put2Comp5(6, (UInt16)d.Hour);
					sqldata.Put2Comp5(8, (UInt16)d.Minute);
					sqldata.Put2Comp5(10, (UInt16)d.Second);
					// Ticks are 100-nanosecond units, so the remainder within the second times 100
					// gives nanoseconds; e.g. half a second is 5,000,000 ticks and is stored as
					// 500,000,000.
					int fsecond = (int)((d.Ticks % TimeSpan.TicksPerSecond) * 100);
					sqldata.Put4Comp5(12, (UInt32)fsecond);
						
					break;
				}
			// Adds offset hours and minutes as 2-byte fields at offsets 16 and 18, 20 bytes in
			// all.
			case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC:
			case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC_NULL:
				{
					DateTimeOffset d = adoagetvdatetimeoffset(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
							
					if (sqlind < 0)
						break;
					sqldata.Put2Comp5(0, (UInt16)d.Year);
					sqldata.Put2Comp5(2, (UInt16)d.Month);
					sqldata.Put2Comp5(4, (UInt16)d.Day);
					sqldata.Put2Comp5(6, (UInt16)d.Hour);
					sqldata.Put2Comp5(8, (UInt16)d.Minute);
					sqldata.Put2Comp5(10, (UInt16)d.Second);
					int fsecond = (int)((d.Ticks % TimeSpan.TicksPerSecond) * 100);
					sqldata.Put4Comp5(12, (UInt32)fsecond);
					// The casts keep only the low 16 bits, so a negative offset such as -5 hours
					// is stored as 65531.
					sqldata.Put2Comp5(16, (UInt16)d.Offset.Hours);
					sqldata.Put2Comp5(18, (UInt16)d.Offset.Minutes);
						
					break;
				}
			// Fixed binary: up to sqllen bytes are copied to Index with no prefix. Shorter data
			// leaves the rest of the field as it was; longer data is cut and always raises
			// SQLWARNING, without the dialect exception used by the varying cases.
			case SQLDA.SQLTYPE.ESQL_BINARY:
			case SQLDA.SQLTYPE.ESQL_BINARY_NULL:
				{
					byte[] data;
					adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen, out data, ref sqlind, arraysize);

					if (sqlind < 0)
						break;
					if (data.Length <= sqllen)
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index, data.Length);
					else
					{
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index, sqllen);
						errorHandler.setSQLError(SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index+1, xCallIterationCount);
					}
				}
				break;
			// VARBINARY: 2-byte Comp5 prefix with data at Index+2; the fetch receives sqllen - 2
			// as its length, and the copy below limits data to sqllen bytes.
			case SQLDA.SQLTYPE.ESQL_VARBINARY:
			case SQLDA.SQLTYPE.ESQL_VARBINARY_NULL:
				{
					byte[] data;
					adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen - 2 , out data, ref sqlind, arraysize);
							
					if (sqlind < 0)
						break;
					if (data.Length <= sqllen)
					{
						sqldata.Put2Comp5((UInt16)data.Length);
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 2, data.Length);
					}
					else
					{
						sqldata.Put2Comp5((UInt16)sqllen);
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 2, sqllen);
						errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index+1, xCallIterationCount);
					}
				}
				break;
			// LONGVARBINARY: 4-byte Comp5 prefix with data at Index+4; the fetch length is sqllen
			// - 4.
			case SQLDA.SQLTYPE.ESQL_LONGVARBINARY:
			case SQLDA.SQLTYPE.ESQL_LONGVARBINARY_NULL:
				{
					byte[] data;
					adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen - 4 , out data, ref sqlind, arraysize);

					if (sqlind < 0)
						break;
					if (data.Length <= sqllen)
					{
						sqldata.Put4Comp5((UInt32)data.Length);
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 4, data.Length);
					}
					else
					{
						sqldata.Put4Comp5((UInt32)sqllen);
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 4, sqllen);
						errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index+1, xCallIterationCount);
					}
				}
				break;
			// Long character types: a 4-byte Comp5 prefix with data at Index+4.
			case SQLDA.SQLTYPE.ESQL_LONGVARCHAR:
			case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL:
			case SQLDA.SQLTYPE.SQL_TYP_LONG:
			case SQLDA.SQLTYPE.SQL_TYP_NLONG:
				{
					forcedVariable = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
					
					if (forcedVariable == null)
						return;
					else if (sqlind < 0)
						break;
					if (forcedVariable is byte[])
					{
						byte[] data = (byte[])forcedVariable;

						if (sqlind < 0)
							break;
						if (data.Length <= sqllen)
						{
							sqldata.Put4Comp5((UInt32)data.Length);
							Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 4, data.Length);
						}
						else
						{
							sqldata.Put4Comp5((UInt32)sqllen);
							Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 4, sqllen);
							errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index+1, xCallIterationCount);
						}
						break;
					}
					string t_forcedVariable = (string)forcedVariable;
					tempStrLen = Encoding.Default.GetByteCount(t_forcedVariable);
					if (!isEBCDIC || ConvertDBCS != "Y")
					{
						// In this route text longer than sqllen is cut to sqllen bytes and gets
						// the same dialect-dependent truncation state as binary data; e.g. 300
						// bytes into sqllen 256 stores prefix 256.
						if (tempStrLen > sqllen)
						{
							tempStrLen = sqllen;
							errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
						}
						sqldata.Put4Comp5((UInt32)tempStrLen);
						Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 4, tempStrLen, t_forcedVariable, currentInstance);	
						if (isEBCDIC)
						{
							QuabeVex.COBOL.Program.Reference tmp = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 4, tempStrLen);
							oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, tmp);
						}
					}
					else
					{
						// In the DBCS route the staging buffer is sqllen bytes, and the converted
						// length read from plen replaces the prefix.
						QuabeVex.COBOL.Program.Reference src = new QuabeVex.COBOL.Program.Reference(sqllen);
						QuabeVex.COBOL.Program.Reference dst = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 4, sqldata.Length);
						QuabeVex.COBOL.Program.Reference plen = new QuabeVex.COBOL.Program.Reference(4);
						Helper.MoveStringToAlpha(src.Bytes, src.Index, tempStrLen, t_forcedVariable, currentInstance);
						SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(src, (uint)tempStrLen, dst, (uint)sqllen, plen);
						tempStrLen = (int)plen.Get4Comp5();
						sqldata.Put4Comp5((UInt32)tempStrLen);
					}
				}
				break;
			// Same as the long character case, but every prefix write uses Put4CompX.
			case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR:
			case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR_NULL:
				{
					forcedVariable = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind,0);

					if (forcedVariable == null)
						return;
					else if (sqlind < 0)
						break;
					if (forcedVariable is byte[])
					{
						byte[] data = (byte[])forcedVariable;

						if (sqlind < 0)
							break;
						if (data.Length <= sqllen)
						{
							sqldata.Put4CompX((UInt32)data.Length);
							Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 4, data.Length);
						}
						else
						{
							sqldata.Put4CompX((UInt32)sqllen);
							Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 4, sqllen);
							errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index+1, xCallIterationCount);
						}
						break;
					}
					string t_forcedVariable = (string)forcedVariable;
					tempStrLen = Encoding.Default.GetByteCount(t_forcedVariable);
					if (!isEBCDIC || ConvertDBCS != "Y")
					{
						if (tempStrLen > sqllen)
						{
							tempStrLen = sqllen;
							errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
						}
						sqldata.Put4CompX((UInt32)tempStrLen);
						Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index + 4, tempStrLen, t_forcedVariable, currentInstance);
						if (isEBCDIC)
						{
							QuabeVex.COBOL.Program.Reference tmp = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index + 4, tempStrLen);
							oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, tmp);
						}
					}
					else
					{
						QuabeVex.COBOL.Program.Reference src = new QuabeVex.COBOL.Program.Reference(sqllen);
						QuabeVex.COBOL.Program.Reference dst = new QuabeVex.COBOL.Program.Reference(sqldata.Bytes, sqldata.Index+4, sqldata.Length);
						QuabeVex.COBOL.Program.Reference plen = new QuabeVex.COBOL.Program.Reference(4);
						Helper.MoveStringToAlpha(src.Bytes, src.Index, tempStrLen, t_forcedVariable, currentInstance);
						SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(src, (uint)tempStrLen, dst, (uint)sqllen, plen);
						tempStrLen = (int)plen.Get4Comp5();
						sqldata.Put4CompX((UInt32)tempStrLen);
					}
				}
				break;
			// VARRAW: 2-byte CompX prefix, data at Index+2, fetch length sqllen - 2.
			case SQLDA.SQLTYPE.ESQL_SQL_VARRAW:
			case SQLDA.SQLTYPE.ESQL_SQL_VARRAW_NULL:
				{
					byte[] data;
					adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen - 2 , out data, ref sqlind, arraysize);
							
					if (sqlind < 0)
						break;
					if (data.Length <= sqllen)
					{
						sqldata.Put2CompX((UInt16)data.Length);
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 2, data.Length);
					}
					else
					{
						sqldata.Put2CompX((UInt16)sqllen);
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 2, sqllen);
						errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index+1, xCallIterationCount);
					}
				}
				break;
			// LONGVARRAW: 4-byte CompX prefix, data at Index+4, fetch length sqllen - 4.
			case SQLDA.SQLTYPE.ESQL_SQL_LONGVARRAW:
			case SQLDA.SQLTYPE.ESQL_SQL_LONGVARRAW_NULL:
				{
					byte[] data;
					adoagetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen-4 , out data, ref sqlind, arraysize);

					if (sqlind < 0)
						break;
					if (data.Length <= sqllen)
					{
						sqldata.Put4CompX((UInt32)data.Length);
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 4, data.Length);
					}
					else
					{
						sqldata.Put4CompX((UInt32)sqllen);
						Array.Copy(data, 0, sqldata.Bytes, sqldata.Index + 4, sqllen);
						errorHandler.setSQLError(isSOLBENOR /* ACUCOBOL: NO TRUNCATION */ || dialect == DIALECT.MAINFRAME ? SQLCode_h.SQLOK : SQLCode_h.SQLWARNING, SQLMessages_h.SQLSTATE_STRING_TRUNC, "IDS_SQL_MSG_1401", sqlvar_index+1, xCallIterationCount);
					}
				}
				break;
			// Floating types always fetch and ignore any diagnostics item, writing an 8-byte
			// double here and a 4-byte single in the next case.
			case SQLDA.SQLTYPE.ESQL_DOUBLE:
			case SQLDA.SQLTYPE.ESQL_DOUBLE_NULL:
				{
					double val = adoagetvdouble(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);

					if (sqlind < 0)
						break;
					sqldata.PutDouble(val);
				}
				break;
			case SQLDA.SQLTYPE.ESQL_REAL:
			case SQLDA.SQLTYPE.ESQL_REAL_NULL:
				{
					float val = adoagetvreal(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);

					if (sqlind < 0)
						break;
					sqldata.PutSingle(val);
				}
				break;
			// Packed decimal: as in the display cases, the indicator is checked before the fetch,
			// and n below 9 selects the 32-bit storer; e.g. n = 5 uses Store32bitS and n = 15 uses
			// Store64bitS.
			case SQLDA.SQLTYPE.ESQL_DECIMAL:
			case SQLDA.SQLTYPE.ESQL_DECIMAL_NULL:
				{
					decimal newDec;
					if (sqlind < 0)
						break;
					if (forcedVariable != null)
						newDec = (decimal)forceInt(forcedVariable);
					else
						newDec = sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, 0);
					if (n < 9)
						PackedDecimal.Store32bitS(BigDecimal.ConvertDecimalToInt(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
					else
						PackedDecimal.Store64bitS(BigDecimal.ConvertDecimalToLong(newDec, -dec), sqldata.Bytes, sqldata.Index, n);
				}
				break;
			// Signed integer cases mirror the unsigned ones: diagnostics items go through
			// forceInt, and bit 0x2000 of storedSqlType selects CompX over Comp5.
			case SQLDA.SQLTYPE.ESQL_BIGINT:
			case SQLDA.SQLTYPE.ESQL_BIGINT_NULL:
				{
					long val;
					if (forcedVariable != null)
						val = (long)forceInt(forcedVariable);
					else
						val = adoagetvbigint(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);

					if (sqlind < 0)
						break;
					if ((storedSqlType & 0x2000) == 0)
						sqldata.Put8Comp5((UInt64)val);
					else
						sqldata.Put8CompX((UInt64)val);
				}
				break;
			case SQLDA.SQLTYPE.ESQL_INTEGER:
			case SQLDA.SQLTYPE.ESQL_INTEGER_NULL:
				{
					int val;
					if (forcedVariable != null)
						val = forceInt(forcedVariable);
					else
						val = adoagetvinteger(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);
										
					if (sqlind < 0)
						break;
					if ((storedSqlType & 0x2000) == 0)
						sqldata.Put4Comp5((UInt32)val);
					else
						sqldata.Put4CompX((UInt32)val);
				}
				break;
			case SQLDA.SQLTYPE.ESQL_SMALLINT:
			case SQLDA.SQLTYPE.ESQL_SMALLINT_NULL:
				{
					short val;
					if (forcedVariable != null)
						val = (short)forceInt(forcedVariable);
					else
						val = adoagetvsmallint(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);

					if (sqlind < 0)
						break;
					if ((storedSqlType & 0x2000) == 0)
						sqldata.Put2Comp5((UInt16)val);
					else
						sqldata.Put2CompX((UInt16)val);
				}
				break;
			// Signed tinyint uses the same byte fetch and stores one byte at Index.
			case SQLDA.SQLTYPE.ESQL_TINYINT:
			case SQLDA.SQLTYPE.ESQL_TINYINT_NULL:
				{
					byte val = adoagetvutinyint(sqlda_id, sqlvar_index, sqltype, 8, ref sqlind, 0);

					if (sqlind < 0)
						break;
					sqldata.Bytes[sqldata.Index] = val;
				}
				break;
			// ESQL_SQL_LONG follows the fixed character path: forced or fetched text, byte arrays
			// as hex, trailing spaces trimmed, moved into sqllen bytes.
			case SQLDA.SQLTYPE.ESQL_SQL_LONG:
			case SQLDA.SQLTYPE.ESQL_SQL_LONG_NULL:
				{
					if (forcedVariable != null)
						forcedVariable = forceString(forcedVariable);
					else
						forcedVariable = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);

					if (forcedVariable == null)
						return;
					else if (forcedVariable is byte[])
					{
						forcedVariable = ByteArrayToHexString((byte[])forcedVariable);
					}

					if (sqlind < 0 || forcedVariable == null)
						break;
					string t_forcedVariable = ((string)forcedVariable).TrimEnd(' ');
					tempStrLen = Encoding.Default.GetByteCount(t_forcedVariable);
					if (!isEBCDIC || ConvertDBCS != "Y")
					{
						Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, t_forcedVariable, currentInstance);	
						if (isEBCDIC)
						{
							oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, sqldata);
						}
					}
					else
					{
						QuabeVex.COBOL.Program.Reference src = new QuabeVex.COBOL.Program.Reference(tempStrLen);
						QuabeVex.COBOL.Program.Reference nullReference = QuabeVex.COBOL.Program.Reference.getNull();
						Helper.MoveStringToAlpha(src.Bytes, src.Index, tempStrLen, t_forcedVariable, currentInstance);
						sqldata.FillBytes((byte)0x0e, sqllen);
						SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(src, (uint)tempStrLen, sqldata, (uint)sqllen, nullReference);
					}
				}
				break;
			// VARCHAR2 follows the fixed character path over sqllen bytes, with the same EBCDIC
			// and DBCS routes.
			case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2:
			case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2_NULL:
				{
					if (forcedVariable != null)
						forcedVariable = forceString(forcedVariable);
					else
						forcedVariable = adoagetvstringdata(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
					
					if (forcedVariable == null)
						return;
					if (sqlind < 0 || forcedVariable == null)
						break;
					string s = ((string)forcedVariable).TrimEnd(' ');
					tempStrLen = Encoding.Default.GetByteCount(s);
					if (!isEBCDIC || ConvertDBCS != "Y")
					{
						Helper.MoveStringToAlpha(sqldata.Bytes, sqldata.Index, sqllen, s, currentInstance);	
						if (isEBCDIC)
						{
							oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sqllen, sqldata);
						}
					}
					else
					{
						QuabeVex.COBOL.Program.Reference src = new QuabeVex.COBOL.Program.Reference(tempStrLen);
						QuabeVex.COBOL.Program.Reference nullReference = QuabeVex.COBOL.Program.Reference.getNull();
						Helper.MoveStringToAlpha(src.Bytes, src.Index, tempStrLen, s, currentInstance);
						sqldata.FillBytes((byte)0x0e, sqllen);
						SOSIAPI.CBL_DBCS_ASC_2_EBC_ADDSOSI(src, (uint)tempStrLen, sqldata, (uint)sqllen, nullReference);
					}
				}
				break;
			// Result-set locator: with no statement for data, nothing is written.
			case SQLDA.SQLTYPE.ESQL_RESULT_SET_LOCATOR:
				{
					if (statementForData == null)
						break;
					// If no error is pending and the SQLDA declares fewer variables (sqln) than
					// the statement has locators, SQL code 494 with state 01614 is recorded; the
					// available locators are still returned.
					if (errorHandler.SQLCode == 0 && SQLDAs[sqlda_id].sqln < statementForData.locators.Count)
						errorHandler.setSQLError(494, "01614", "IDS_SQL_MSG_TOO_FEW_HOSTVARS");
					// The locator at sqlvar_index is registered once under its rslLookupKey,
					// skipping a key already present, and that key is written as a 4-byte value;
					// an index past the locator list writes 0.
					if (statementForData.locators.Count > sqlvar_index)
					{
						ResultSetLocatorInfo locator = statementForData.locators[sqlvar_index];
						if (!associatedLocators.ContainsKey(locator.rslLookupKey))
							associatedLocators.Add(locator.rslLookupKey, locator);
						sqldata.Put4Comp5((uint)locator.rslLookupKey);
					}
					else
						sqldata.Put4Comp5(0);
				}
				break;
			case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
			case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
			case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
			case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
			case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
			case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
			{
				// Oracle object work back to Oracle object id
				// This is workaround how the ADO.NET interacts with Oracle objects

				if (statementForData != null)
				{
					// The host variable already holds a 4-byte object id; the object for this
					// column and type is taken from the statement and assigned to that id on the
					// connection. With no statement, nothing happens.
					int oracleObjectId = (int)sqldata.Get4Comp5();
					object o = statementForData.getOracleObject(sqlvar_index, t);
					currentConnection.AssignOracleObject(oracleObjectId, o, t);
				}
				break;
			}
			// National SQL string types and any type not listed end here and write nothing; sqlind
			// keeps whatever the earlier steps set.
			case SQLDA.SQLTYPE.ESQL_SQL_STRING_NSTRING:
			case SQLDA.SQLTYPE.ESQL_SQL_STRING_NSTRING_NULL:
			case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR_NSTRING:
			case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR_NSTRING_NULL:
			case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2_NSTRING:
			case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2_NSTRING_NULL:
			case SQLDA.SQLTYPE.ESQL_SQL_LONG_NSTRING:
			case SQLDA.SQLTYPE.ESQL_SQL_LONG_NSTRING_NULL:
			case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR_NSTRING:
			case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR_NSTRING_NULL:
			default:
				break;
			}
		}
	}
}
