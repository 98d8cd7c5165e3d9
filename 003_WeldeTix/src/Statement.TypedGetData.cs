/*
 * Typed column getters for a Statement, plus helpers for Oracle LOB objects, a data-present check
 * and a server cursor rewind. Each getter works out where the current value lives from the
 * statement type, the last call, the dialect, the Oracle returning flag and whether rows are held
 * in StatementDataSet or read through DataReader. It then converts that value to the target type,
 * falling back to parsing its string form. On failure it sets the shared badData flag and returns
 * a zero or fixed default. Every getter clears badData on entry, so getbadData reflects only the
 * most recent getter call.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using System.Globalization;

namespace WeldeTix
{
	public partial class Statement
	{ 
		/// <summary>
		/// Returns the column or parameter at sqlvar_index as a short; the same ordinal addresses
		/// command parameters, reader columns and DataRow columns alike, so their numbering must
		/// line up.
		/// </summary>
		public short GetSmall(short sqlvar_index) {
			object result = null;
			// Cleared before every read so a failure from an earlier column does not leak into
			// this one.
			badData = false;
			switch (statType) {
				case StatementType.staticProcedureCursor :
					if (IXLETEC.lastCall == CallType.Resign) {
						/* resignRowset() reads from cursor */
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else {
						if (StatementDataSet == null) { /* We're using a datareader */
							result = DataReader.GetValue(sqlvar_index);
						} else {
							// Buffered rows come only from the first table, and CurrentRow selects
							// the row, so the caller must have positioned CurrentRow before
							// reading.
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						} 
					}
					break;
				case StatementType.singletonSelect :
				case StatementType.updateReturning :
				case StatementType.plsql :
					// For mainframe-dialect singletons with an open reader, the value is taken
					// from the reader's current row instead of from the command's output
					// parameter.
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && (isSingleton == true) && (DataReader != null)) { 
						result = DataReader[sqlvar_index];
					}
					else { result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value; }
					break;
				default : // unknown
					/* Oracle uses refcursor, all other databases use DataReader */
					if (isOracleReturning) {
						/* If cursor was closed by stored procedure, IDbDataParameter.Value will contain NULL not a cursor! */
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;	
					} 
					else { 
						if (StatementDataSet == null) { // We're using a datareader
							try {
								// The strongly typed read returns straight away and skips the
								// conversion chain below; a type mismatch throws and drops to the
								// untyped GetValue read.
								return (Int16)DataReader.GetInt16(sqlvar_index);
							} catch (Exception) { // IDataRecord datatype doesn't match underlying one - fallback to a weaker type check
								result = DataReader.GetValue(sqlvar_index);
							}
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index]; 
						}
					}
					break;
			}
			// A boxed short is unboxed directly; any other boxed numeric type, such as an int, is
			// not matched here and goes through parsing its string form instead.
			if (result is short) {
				return (Int16)result;
			} else if (result is bool) {
				// Boolean columns map to 1 for true and 0 for false.
				return Convert.ToInt16((bool)result);
			}

			// A null result makes ToString throw, and a DBNull gives an empty string that fails to
			// parse; either way the catch sets badData and returns 0. Text such as "70000"
			// overflows a short and also ends here.
			try {
				return Int16.Parse(result.ToString());
			} catch (Exception) {
				badData = true;
				return 0;
			}
		}
		/// <summary>
		/// Returns the value at sqlvar_index as an int, using the same source selection as
		/// GetSmall, with GetInt32 as the typed fast path.
		/// </summary>
		public int GetInt(short sqlvar_index) {
			object result = null;
			badData = false;
			switch (statType) {
				case StatementType.staticProcedureCursor :
					if (IXLETEC.lastCall == CallType.Resign) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { /* We're using a datareader */
							result = DataReader.GetValue(sqlvar_index);
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						} 
					}
					break;
				case StatementType.singletonSelect :
				case StatementType.updateReturning :
				case StatementType.plsql :
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && (isSingleton == true) && (DataReader != null)) { 
						result = DataReader[sqlvar_index];
					} 
					else { result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value; }
					break;
				default :
					if (isOracleReturning) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { // We're using a datareader
							try {
								return (int)DataReader.GetInt32(sqlvar_index);
							} catch (Exception) { // IDataRecord datatype doesn't match underlying one - fallback to a weaker type check
								result = DataReader.GetValue(sqlvar_index);
							}
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index]; 
						}
					}
					break;
			}
			// Only a boxed int is returned directly; a long or decimal from the provider is
			// formatted and parsed below.
			if (result is int) {
				return (int)result;
			}

			try {
				// With NumberStyles.Number, text such as "12.0" parses to 12 because the
				// fractional digits are zero, while "12.5" throws and yields badData with 0.
				return Int32.Parse(result.ToString(), NumberStyles.Number);  /* NumberStyles.Number to handle PGSQL returning a 0.0 for an int!) */
			} catch (Exception) {
				badData = true;
				return 0;
			}
		}
		/// <summary>
		/// Returns the value at sqlvar_index as a long, trying GetInt64 first on the reader-only
		/// path.
		/// </summary>
		public long GetBigint(short sqlvar_index) {
			object result = null;
			badData = false;
			switch(statType) {
				case StatementType.staticProcedureCursor :
					if (IXLETEC.lastCall == CallType.Resign) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { /* We're using a datareader */
							result = DataReader.GetValue(sqlvar_index);
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						} 
					}
					break;
				case StatementType.singletonSelect :
				case StatementType.updateReturning :
				case StatementType.plsql :
				if ((IXLETEC.dialect == DIALECT.MAINFRAME) && (isSingleton == true) && (DataReader != null)) { 
						result = DataReader[sqlvar_index];
					}
					else { result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value; }
					break;
				default :
					if (isOracleReturning) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { // We're using a datareader
							try {
								return (long)DataReader.GetInt64(sqlvar_index);
							} catch (Exception) { // IDataRecord datatype doesn't match underlying one - fallback to a weaker type check
								result = DataReader.GetValue(sqlvar_index);
							}
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index]; 
						}
					}
					break;
			}
			// A boxed int, for example from a DataSet column, is not a long, so 42 becomes "42"
			// and is parsed back to 42L.
			if (result is long) {
				return (long)result;
			}

			try {
				return Int64.Parse(result.ToString());
			} catch (Exception) {
				badData = true;
				return 0L;
			}
		}
		/// <summary>
		/// Returns the value at sqlvar_index as a float; unlike the integer getters, it has no
		/// typed reader fast path.
		/// </summary>
		public Single GetSingle(short sqlvar_index) {
			object result = null;
			badData = false;
			switch(statType) {
				case StatementType.staticProcedureCursor :
					if (IXLETEC.lastCall == CallType.Resign) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { /* We're using a datareader */
							result = DataReader.GetValue(sqlvar_index);
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						} 
					}
					break;
				case StatementType.singletonSelect :
				case StatementType.updateReturning :
				case StatementType.plsql :
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && (isSingleton == true) && (DataReader != null)) { 
						result = DataReader[sqlvar_index];
					}
					else { result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value; }
					break;
				default :
					if (isOracleReturning) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						// The value is read untyped from whichever source is active, and only the
						// conversion below decides the type.
						result = (StatementDataSet == null) ? 
							DataReader.GetValue(sqlvar_index) : 
							StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
					}
					break;
			}
			// A provider double such as 1.5 fails this test, is turned into the string "1.5" and
			// is parsed to 1.5f in the same culture.
			if (result is float) {
				return (Single)result;
			}

			try {
				return Single.Parse(result.ToString());
			} catch (Exception) {
				badData = true;
				return 0f;
			}
		}
		/// <summary>
		/// Returns the value at sqlvar_index as a double, with the same source selection as
		/// GetSingle.
		/// </summary>
		public double GetDouble(short sqlvar_index) {
			object result = null;
			badData = false;
			switch (statType) {
				case StatementType.staticProcedureCursor :
					if (IXLETEC.lastCall == CallType.Resign) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { /* We're using a datareader */
							result = DataReader.GetValue(sqlvar_index);
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						} 
					}
					break;
				case StatementType.singletonSelect :
				case StatementType.updateReturning :
				case StatementType.plsql :
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && (isSingleton == true) && (DataReader != null)) { 
						result = DataReader[sqlvar_index];
					}  
					else { result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value; }
					break;
				default :
					if (isOracleReturning) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						result = (StatementDataSet == null) ? 
							DataReader.GetValue(sqlvar_index) : 
							StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
					}
					break;
			}
			// A boxed double is returned as is; other numeric types go through their
			// current-culture string form.
			if (result is double) {
				return (Double)result;
			}

			try {
				return Double.Parse(result.ToString());
			} catch (Exception) {
				badData = true;
				return 0d;
			}
		}
		/// <summary>
		/// Returns the value at sqlvar_index as a decimal, with extra probing for Oracle readers
		/// and early zero returns on read failure.
		/// </summary>
		public decimal GetDecimal(short sqlvar_index) {
			object result = null;
			badData = false;
			switch (statType) {
				case StatementType.staticProcedureCursor :
					if (IXLETEC.lastCall == CallType.Resign) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { // We're using a datareader
							try {
								result = null;
								// For Oracle, a column the reader reports as string is read as
								// text, then GetDecimal is tried, then GetDouble; the first
								// success wins.
								if (connection.dbmsType == DBMSType.DBMS_Oracle) {
									try {
										if (DataReader.GetFieldType(sqlvar_index).Equals(typeof(string))) {
											result = DataReader.GetString(sqlvar_index);
											// This break leaves the whole switch, so the value
											// goes straight to the conversion chain after it and
											// GetValue is not called.
											break;
										}
										result = DataReader.GetDecimal(sqlvar_index);
										break;
									} catch {}
									try {
										result = DataReader.GetDouble(sqlvar_index);
										break;
									} catch {}
								}
								// Reached for non-Oracle readers, or when every Oracle probe has
								// thrown.
								result = DataReader.GetValue(sqlvar_index);
							} catch (Exception) {
								// A failure of the untyped read itself ends the call here with 0
								// and badData set, before any conversion is tried.
								badData = true;
								return(0);
							}
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						} 
					}
					break;
				case StatementType.singletonSelect :
				case StatementType.updateReturning :
				case StatementType.plsql :
					// Unlike the other getters, a mainframe singleton with no reader falls back to
					// the buffered DataSet row rather than to the output parameter.
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && (isSingleton == true)) {	
						if (DataReader != null) {
							try {
								result = null;
								if (connection.dbmsType == DBMSType.DBMS_Oracle) {
									try {
										if (DataReader.GetFieldType(sqlvar_index).Equals(typeof(string))) {
											result = DataReader.GetString(sqlvar_index);
											break;
										}
										result = DataReader.GetDecimal(sqlvar_index);
										break;
									} catch {}
									try {
										result = DataReader.GetDouble(sqlvar_index);
										break;
									} catch {}
								}
								result = DataReader.GetValue(sqlvar_index);
							} catch (Exception) {
								badData = true;
								return(0);
							}
						}
						else {
							try {
								// A missing table, row or column throws here and is turned into
								// badData with 0.
								result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
							} catch (Exception) {
								badData = true;
								return(0);
							}
						}
					} else {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;	
					}
					break;
				default :
					if (isOracleReturning) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} else if (StatementDataSet == null) { // We're using a datareader
						try {
							result = null;
							if (connection.dbmsType == DBMSType.DBMS_Oracle) {
								try {
									if (DataReader.GetFieldType(sqlvar_index).Equals(typeof(string))) {
										result = DataReader.GetString(sqlvar_index);
										break;
									}
									result = DataReader.GetDecimal(sqlvar_index);
									break;
								} catch {}
								try {
									result = DataReader.GetDouble(sqlvar_index);
									break;
								} catch {}
							}
							result = DataReader.GetValue(sqlvar_index);
						} catch (Exception) {
							badData = true;
							return(0);
						}
					} else 					 {
						result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
					}
					break;
			}
			// Decimals pass through unchanged; doubles are cast, and the cast throws for NaN,
			// infinity or magnitudes beyond the decimal range.
			if (result is decimal) {
				return ((Decimal)result);
			} else if (result is double) {
				try {
					return ((Decimal)(double)result);
				} catch (Exception) {
					badData = true;
					return(0);
				}
			}

			try {
				// Strings such as the Oracle text read above are parsed here; null or DBNull ends
				// in the catch with 0 and badData.
				return Decimal.Parse(result.ToString());
			} catch (Exception) {
				badData = true;
				return 0;
			}
		}

		/// <summary>
		/// Returns the value at sqlvar_index as a DateTime, parsing its string form when the
		/// provider gives another type.
		/// </summary>
		public DateTime GetTimestamp(short sqlvar_index)
		{
			object result = null;
			badData = false;
			switch(statType) {
				case StatementType.staticProcedureCursor :
					if (IXLETEC.lastCall == CallType.Resign) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { /* We're using a datareader */
							result = DataReader.GetValue(sqlvar_index);
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						} 
					}
					break;
				case StatementType.singletonSelect :
				case StatementType.updateReturning :
				case StatementType.plsql :
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && (isSingleton == true) && (DataReader != null)) { 
						result = DataReader[sqlvar_index];
					}
					else { result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value; }
					break;
				default :
					if (isOracleReturning) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else {  
						result = (StatementDataSet == null) ? 
							DataReader.GetValue(sqlvar_index) : 
							StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
					}
					break;
			}
			if (result is DateTime) {
				return (DateTime)result;
			}

			try {
				// Parsing uses the current culture, so a string date is read by that culture's
				// date order.
				return DateTime.Parse(result.ToString());
			} catch (Exception) {
				badData = true;
				// The fallback date is produced by parsing a fixed string, so it too depends on
				// the current culture's parse rules.
				return DateTime.Parse("01/01/0001");
			}
		}

		/// <summary>
		/// Returns the value at sqlvar_index as a DateTimeOffset; a plain DateTime value is
		/// formatted and parsed, which applies the local time zone offset.
		/// </summary>
		public DateTimeOffset GetDateTimeOffset(short sqlvar_index)
		{
			object result = null;
			badData = false;
			switch(statType) {
				case StatementType.staticProcedureCursor :
					if (IXLETEC.lastCall == CallType.Resign) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { /* We're using a datareader */
							result = DataReader.GetValue(sqlvar_index);
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						} 
					}
					break;
				case StatementType.singletonSelect :
				case StatementType.updateReturning :
				case StatementType.plsql :
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && (isSingleton == true) && (DataReader != null)) { 
						result = DataReader[sqlvar_index];
					}
					else { result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value; }
					break;
				default :
					if (isOracleReturning) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else {  
						result = (StatementDataSet == null) ? 
							DataReader.GetValue(sqlvar_index) : 
							StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
					}
					break;
			}
			if (result is DateTimeOffset) {
				return (DateTimeOffset)result;
			}

			try {
				return DateTimeOffset.Parse(result.ToString());
			} catch (Exception) {
				badData = true;
				return DateTimeOffset.Parse("01/01/0001");
			}
		}

		/// <summary>
		/// Returns the value at sqlvar_index as a TimeSpan, using the same source selection as the
		/// other untyped getters.
		/// </summary>
		public TimeSpan GetTimeSpan(short sqlvar_index)
		{
			object result = null;
			badData = false;
			switch(statType) {
				case StatementType.staticProcedureCursor :
					if (IXLETEC.lastCall == CallType.Resign) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else { 
						if (StatementDataSet == null) { /* We're using a datareader */
							result = DataReader.GetValue(sqlvar_index);
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						} 
					}
					break;
				case StatementType.singletonSelect :
				case StatementType.updateReturning :
				case StatementType.plsql :
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && (isSingleton == true) && (DataReader != null)) { 
						result = DataReader[sqlvar_index];
					}
					else { result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value; }
					break;
				default :
					if (isOracleReturning) {
						result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					} 
					else {  
						if (StatementDataSet == null) {
							try {
								result = DataReader.GetValue(sqlvar_index);
							} catch (Exception) {
								result = DataReader.GetValue(sqlvar_index);
							}
						} else {
							result = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						}
					}
					break;
			}
			if (result is TimeSpan) {
				return (TimeSpan)result;
			}

			try {
				return TimeSpan.Parse(result.ToString());
			} catch (Exception) {
				badData = true;
				// On failure the result is one second, built from hours 0, minutes 0 and seconds
				// 1, not zero.
				return new TimeSpan(0, 0, 1);
			}
		}

		/// <summary>
		/// Fetches provider-specific Oracle objects (ROWID, BFILE, BLOB, CLOB, NCLOB) for the
		/// column, or the parameter value when no reader is open; other SQL types give null.
		/// </summary>
		public object getOracleObject(short sqlvar_index, SQLDA.SQLTYPE esqlType) {	
			object result = null;
			try {
				if (DataReader != null) {
					// Read-only concurrency uses the plain getters, and read-write uses the
					// ForUpdate variants so the LOB can be written back.
					if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY) {
						switch (esqlType) {
							case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
								// The method is found by name at runtime through reflection, so
								// only a reader type that exposes these names and signatures
								// works.
								result = DataReader.GetType().InvokeMember("GetOracleString",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index});
								break;
							case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
								result = DataReader.GetType().InvokeMember("GetOracleBFile",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index});
								break;
							case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
								result = DataReader.GetType().InvokeMember("GetOracleBlob",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index});
								break;
							case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
								result = DataReader.GetType().InvokeMember("GetOracleClob",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index});
								break;
							case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
								// NCLOB columns are fetched with the same CLOB getter as CLOB
								// columns.
								result = DataReader.GetType().InvokeMember("GetOracleClob",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index});
								break;
							default:
								break;
						}
					} else { // We're using ReadWrite concurrency
						switch (esqlType) {
							case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
								result = DataReader.GetType().InvokeMember("GetOracleString",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index});
								break;
							case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
								result = DataReader.GetType().InvokeMember("GetOracleBFile",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index});
								break;
							case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
								// The ForUpdate getters take a second argument, passed here as 0.
								result = DataReader.GetType().InvokeMember("GetOracleBlobForUpdate",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index, 0});
								break;
							case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
								result = DataReader.GetType().InvokeMember("GetOracleClobForUpdate",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index, 0});
								break;
							case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
								result = DataReader.GetType().InvokeMember("GetOracleClobForUpdate",BindingFlags.InvokeMethod,null,DataReader,new object[] {sqlvar_index, 0});
								break;
							default:
								break;
						}
					}

				} else {
					// Without a reader, the object is taken from the command parameter at the same
					// ordinal, such as a returned LOB.
					result = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;	
				} 
			} catch (Exception e) {
				/* If we used Microsoft's Oracle ADOProvider, the GetType().InvokeMember() call above will fail because GetOracleBFile, GetOracleBlob and GetOracleClob have parameters - we can't declare an interface as they have another prefix */
				/* We should retrieve an error like: "Object does not match target type." */
				if (connection.oraclePrefix != "Oracle.ManagedDataAccess.") {
					// With a provider other than the managed one, any failure is reported as a
					// "managed provider required" error instead of the original exception.
					errorHandler.ProcessException(new OpenESQLException(-9999, "IDS_STR_ORACLE_MANAGED_PROVIDER_REQUIRED","IM999"));
				} else  /* Re-throw it anyway! */ { 
					errorHandler.ProcessException(e); 
				}
				// After the error handler has run, the caller receives null rather than an
				// exception.
				return null;
			} 

			return result;
		}

		/// <summary>
		/// Reports whether the statement currently has a result to read from, depending on how its
		/// rows are held.
		/// </summary>
		public bool HasData() {
			switch (statType) {
				// Singleton-style statements always count as having data, since their values come
				// from parameters or a single row.
				case StatementType.singletonSelect : 
				case StatementType.updateReturning :
				case StatementType.getSpecial :
				case StatementType.plsql :
					return true;
				default :
					// Reader-based statements have data while a reader exists and is still open.
					if (StatementDataSet == null) {
						return ((DataReader == null)? false : !DataReader.IsClosed);
					} 
					else {
						// A SQL Server server-side cursor has data while its cursorHandle is
						// nonzero.
						if (isServerSideCursor && connection.dbmsType == DBMSType.DBMS_MSSqlServer) {
							// A server cursor has data if the cursor handle is NOT 0!
							return (cursorHandle == 0) ? false : true;
						} else if (isServerSideCursor && connection.dbmsType == DBMSType.DBMS_Postgres) {
							return (closed) ? false : true;
						} else {
							// For other buffered results, the answer depends on StatementDataSet
							// holding at least one table.
							return ((StatementDataSet.Tables.Count > 0) && 
								(StatementDataSet.Tables[0].Rows.Count >= 0)) ? true:false;
						}
					}
			}
		}
		/// <summary>
		/// Exposes badData, which every typed getter resets at its start and sets only when it
		/// falls back to a default value.
		/// </summary>
		public bool getbadData 
		{ 
			get 
			{ 
				return badData; 
			} 
		}
		
		/// <summary>
		/// Moves the server cursor identified by cursorHandle back to its first row by calling
		/// sp_cursorfetch through aux_cmd.
		/// </summary>
		private void resetRowsetCursorPosition () {  
			// When an owning connection exists and smart cursors or Postgres are in use, the
			// connection is released to its owner before the fetch is issued.
			if (connection.connectionOwner != null && (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)) { 
				connection.connectionOwner.ReleaseConnection(this);
			}
			// Reusing aux_cmd requires resetting its text, type and parameters, because earlier
			// calls may have left other parameters in place.
			aux_cmd.CommandText = "sp_cursorfetch";
			aux_cmd.CommandType = CommandType.StoredProcedure;
			aux_cmd.Parameters.Clear();
			/* Return status set to 0 when successful or -1 when failed */
			IDbDataParameter parm = aux_cmd.CreateParameter();
			parm.DbType = DbType.Int32;
			parm.Direction =  ParameterDirection.ReturnValue;
			parm.Value = cursorHandle;
			aux_cmd.Parameters.Add(parm);

			/* cursor handle */
			parm = aux_cmd.CreateParameter();
			parm.DbType = DbType.Int32;
			parm.Direction =  ParameterDirection.Input;
			parm.Value = cursorHandle;
			aux_cmd.Parameters.Add(parm);

			/* fetchtype - 0x0001 = first, 0x0010 - refresh! */
			parm = aux_cmd.CreateParameter();
			parm.DbType = DbType.Int32;
			parm.Direction =  ParameterDirection.Input;
			// Fetch type 1 asks for the first row, following the comment above.
			parm.Value = 1;
			aux_cmd.Parameters.Add(parm);

			/* rowno */
			parm = aux_cmd.CreateParameter();
			parm.DbType = DbType.Int32;
			parm.Direction =  ParameterDirection.Input;
			// Row number 0 is passed together with the first-row fetch type.
			parm.Value = 0;
			aux_cmd.Parameters.Add(parm);

			/* nrows */
			parm = aux_cmd.CreateParameter();
			parm.DbType = DbType.Int32;
			parm.Direction =  ParameterDirection.Input;
			// Only one row is requested, which is enough to reposition the cursor.
			parm.Value = 1;
			aux_cmd.Parameters.Add(parm);
			
			try {
				// The call joins the connection's current transaction.
				aux_cmd.Transaction = connection.dbTransaction;
				// The reader is closed at once; only the cursor repositioning matters, not the
				// fetched row.
				aux_cmd.ExecuteReader().Close();
			} catch (Exception e) {
				// Failures go to the error handler with this statement as context rather than
				// being thrown to the caller.
				errorHandler.ProcessException(e,this);
			}
		}
	}
}
