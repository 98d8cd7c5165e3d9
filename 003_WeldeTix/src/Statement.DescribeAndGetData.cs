/*
 * Describes a statement's result columns into an SQLDA and reads single column values back as
 * text, raw objects, booleans or signed bytes. Describe takes column metadata from the open
 * DataReader, or runs the command schema-only, and maps each column's CLR type to a DbType, a
 * length and a COBOL host type. The Get methods choose where a value comes from using statType,
 * IXLETEC.lastCall, isOracleReturning, StatementDataSet with CurrentRow, or DataReader, and
 * otherwise fall back to the command's parameters. GetStringData then turns dates, times and
 * timestamps into text shaped by sqllen, the IXLETEC format codes and delimiters, and the
 * connection's format strings.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Data.Odbc;

namespace WeldeTix
{
	public partial class Statement
	{
		/// <summary>
		/// Leaves sqld and sqln both equal to the column count and refills SQLParams from empty, so
		/// describing twice does not pile up entries. Any failure while executing or reading the
		/// schema records code -19972 with state "42000" on errorHandler and then rethrows.
		/// </summary>
		public void Describe(SQLDA sqlda, Error errorHandler)
		{
			IDataReader	dt = null;
			DataTable table = null;

			if (DataReader == null)
			{
				dt = null;
				try
				{
					// With named parameters, the schema-only execution needs one placeholder per
					// marker, so the existing parameters are replaced by paramCount input
					// parameters with no values set. For example, paramCount 3 gives @p1, @p2 and
					// @p3.
					if ((paramCount > 0) && connection.NamedParams)
					{
						cmd.Parameters.Clear();
						int count = 0;
						for (int i = 0; i < paramCount; i++)
						{
							System.Data.IDbDataParameter param = null;
							param = cmd.CreateParameter();
							param.Direction = ParameterDirection.Input;
							count++;
							param.ParameterName = "@p" + count.ToString();
							cmd.Parameters.Add(param);
						}
					}
					// SchemaOnly returns column metadata and no rows, so nothing is fetched here.
					dt = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
				}
				catch (Exception e)
				{
					errorHandler.setSQLError(-19972, "42000", e.Message);
					throw e;
				}
				try
				{
					table = dt.GetSchemaTable();
				}
				catch (Exception e)
				{
					// The reader is closed and disposed before rethrowing, so a failed schema read
					// leaves no open reader behind.
					dt.Close();
					dt.Dispose();
					dt = null;
					errorHandler.setSQLError(-19972, "42000", e.Message);
					throw e;
				}
				// The schema DataTable stays usable after the reader that produced it is closed.
				dt.Close();
			}
			else
			{
				table = DataReader.GetSchemaTable();
			}
			// The schema table has one row per result column, so its row count is the column
			// count.
			sqlda.sqld = table.Rows.Count;
			sqlda.sqln = sqlda.sqld;
			sqlda.SQLParams.Clear();
			string sqlTypeName = " ";
			for (int i = 0; i < sqlda.sqld; i++)
			{
				Array dbt = Enum.GetNames(typeof(DbType));
				Array dbt1 = Enum.GetValues(typeof(DbType));
				DataRow dr = table.Rows[i];
				SQLParam p = new SQLParam();
				p.sqlcolname = (string)dr["ColumnName"];
				p.sqlnullable = (bool)dr["AllowDbNull"];
				// Some schema tables have no DataTypeName column or hold DBNull in it, and either
				// case throws here. The fallback "unknown" can never match "DATE" below.
				try {
					sqlTypeName = (string)dr["DataTypeName"];
				} catch (Exception) {
					sqlTypeName = "unknown";
				}
				// The mapping is keyed on the full CLR type name. A column whose type matches no
				// case is still added, with sqltype, sqllen and COBOLType left at what new
				// SQLParam() gives them. In every case, a nullable column gets the _N, _NS or
				// _EDITED host type and a non-nullable one gets the plain type.
				string dn = ((Type)dr["DataType"]).FullName;
				switch (dn)
				{
					case "System.DateTime":
						// datetime
						p.sqltype = DbType.DateTime;
						// Only a DATE provider type, compared case-insensitively, is described
						// with length 10. Every other DateTime column gets the timestamp length of
						// 29. MAINFRAME chooses the edited or separated host types, and other
						// dialects choose the no-separator types.
						if (sqlTypeName.ToUpper().Equals("DATE"))
						{
							if (this.IXLETEC.dialect == DIALECT.MAINFRAME)
								p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_DATE_EDITED : (short)HOSTTYPES.HOST_DATE);
							else
								p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_DATE_N : (short)HOSTTYPES.HOST_DATE_NO_SEPARATORS);
							p.sqllen = 10;
						}
						else
						{
							if (this.IXLETEC.dialect == DIALECT.MAINFRAME)
								p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_DT_EDITED : (short)HOSTTYPES.HOST_DATE_TIME);
							else
								p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_DT_N : (short)HOSTTYPES.HOST_DT_NO_SEPARATORS);
							p.sqllen = 29;
						}
						break;
					case "System.DateTimeOffset":
						// datetime
						p.sqltype = DbType.DateTimeOffset;
						p.sqllen = 36;
						if (this.IXLETEC.dialect == DIALECT.MAINFRAME)
							p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_DTZ_EDITED : (short)HOSTTYPES.HOST_DATE_TZ);
						else
							p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_DTZ_N : (short)HOSTTYPES.HOST_DTZ_NO_SEPARATORS);
						break;
					case "System.TimeSpan":
						p.sqllen = 16;
						p.sqltype = DbType.Time;
						if (this.IXLETEC.dialect == DIALECT.MAINFRAME)
							p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_TIME_EDITED : (short)HOSTTYPES.HOST_TIME);
						else
							p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_TIME_N : (short)HOSTTYPES.HOST_TIME_NO_SEPARATORS);
						break;
					case "System.Decimal":
						// Precision and scale go through ToString so that any numeric box
						// converts. Convert.ToByte throws if either value is DBNull or above 255.
						p.sqlprec = Convert.ToByte(dr["NumericPrecision"].ToString());
						p.sqlscale = Convert.ToByte(dr["NumericScale"].ToString());
						p.sqltype = DbType.Decimal;
						p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_PDEC_NS : (short)HOSTTYPES.HOST_DECIMAL);
						// Packs scale into the high byte and precision into the low byte. For
						// example, precision 10 and scale 2 give (2 << 8) | 10 = 522.
						p.sqllen = (p.sqlscale & 0xff) << 8 | (p.sqlprec & 0xff);
						break;
					case "System.String":
						p.sqllen = (int)dr["ColumnSize"];
						p.sqltype = DbType.String;
						p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_STRING_N : (short)HOSTTYPES.HOST_STRING);
						break;
					case "System.Guid":
						// Guids are described as 36-character strings, the length of their
						// hyphenated text form.
						p.sqllen = 36;
						p.sqltype = DbType.String;
						p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_STRING_N : (short)HOSTTYPES.HOST_STRING);
						break;
					case "System.Byte[]":
						p.sqllen = (int)dr["ColumnSize"];
						p.sqltype = DbType.Binary;
						// Binary columns longer than 8000 bytes take the VARBYTEDEF host types,
						// and all shorter ones take VARBYTE.
						if (p.sqllen > 8000)
						{
							p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_VARBYTEDEF_N : (short)HOSTTYPES.HOST_VARBYTEDEF);
						}
						else
						{
							p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_VARBYTE_N : (short)HOSTTYPES.HOST_VARBYTE);
						}
						break;
					case "System.Single":
						p.sqllen = 4;
						p.sqltype = DbType.Single;
						p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_FLOAT_SHORT_NS : (short)HOSTTYPES.HOST_FLOAT_SHORT);
						break;
					case "System.Double":
						p.sqllen = 8;
						p.sqltype = DbType.Double;
						p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_FLOAT_DOUBLE_NS : (short)HOSTTYPES.HOST_FLOAT_DOUBLE);
						break;
					// Each unsigned type shares its case with the signed type of the same width,
					// so both get the same length, DbType and host type.
					case "System.Byte":
					case "System.SByte":
						p.sqllen = 1;
						p.sqltype = DbType.SByte;
						p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_BINARY_BYTE_N : (short)HOSTTYPES.HOST_BINARY_BYTE);
						break;
					case "System.Int16":
					case "System.UInt16":
						p.sqllen = 2;
						p.sqltype = DbType.Int16;
						p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_BINARY_INT_N : (short)HOSTTYPES.HOST_BINARY_INT);
						break;
					case "System.Int32":
					case "System.UInt32":
						p.sqllen = 4;
						p.sqltype = DbType.Int32;
						p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_BINARY_LONG_N : (short)HOSTTYPES.HOST_BINARY_LONG);
						break;
					case "System.Int64":
					case "System.UInt64":
						p.sqllen = 8;
						p.sqltype = DbType.Int64;
						p.COBOLType = (short)(p.sqlnullable ? (short)HOSTTYPES.HOST_BINARY_DOUBLE_N : (short)HOSTTYPES.HOST_BINARY_DOUBLE);
						break;
					case "System.Boolean":
						p.sqllen = 1;
						p.sqltype = DbType.Boolean;
						// Booleans are described as one-byte binary host fields.
						p.COBOLType = (short)(p.sqlnullable ? ((short)HOSTTYPES.HOST_BINARY_BYTE_N) : (short)HOSTTYPES.HOST_BINARY_BYTE);
						break;
				}
				sqlda.SQLParams.Add(p);
			}
		}

		/// <summary>
		/// Returns the value of column sqlvar_index either as text fitted to a host field of length
		/// sqllen, as a raw byte[], or as null. badData is cleared on every call and is set only
		/// when binary data comes back while allowBinary is false.
		/// </summary>
		public object GetStringData(short sqlvar_index, int sqllen, bool formatDates, bool allowBinary){
			object o = null;
			bool isOracleDate = false;
			bool isStdDate = false;

			badData = false;
			switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    // After a bind call, the parameter value is returned as text straight away and
                    // skips all date formatting below.
                    if (IXLETEC.lastCall == (int)FuncRTSOP.rts_sqlbind)
                        return (((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value.ToString());
                    // With no buffered DataSet, the value comes from the live reader. Otherwise it
                    // comes from row CurrentRow of the first table.
                    if (StatementDataSet == null)
					{
						o = DataReader.GetValue(sqlvar_index);
					}
					else
					{
						o = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
					}
					break;
                case StatementType.staticNoCursor:
                case StatementType.dynamicNoCursor:
                case StatementType.plsql:
                    // Statements without a cursor read the open reader first, then the parameters,
                    // and return null when neither exists.
                    if (DataReader != null)
                    {
						o = DataReader[sqlvar_index];
                    }
                    else if (cmd.Parameters.Count > 0)
                    {
						o = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                    {
						return null;
                    }
                    break;
                default:
                    // Returned values live in the command parameters, and any DateTime among them
                    // is treated as a provider date for the formatting below.
                    if (isOracleReturning)
                    {
                        if (cmd.Parameters.Count > 0)
                        {
							o = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
							if (o is DateTime)
							{
								isOracleDate = true;
							}
                        }
                        else
                        {
							return null;
                        }
                      break;
                    }
                    if (StatementDataSet == null)
					{
						// For any FormatDate other than '5', the raw value is kept. A DATE type
						// name marks it as a provider date when oraclePrefix is set, and as a
						// standard date otherwise.
						if (IXLETEC.FormatDate != '5')
						{
							o = DataReader.GetValue(sqlvar_index);
							if (DataReader.GetDataTypeName(sqlvar_index).ToUpper() == "DATE")
							{
								if (connection.oraclePrefix.Length > 0) {
									isOracleDate = true;
								}
								else
								{
									isStdDate = true;
								}
							}
						}
						else
						{
							// For FormatDate '5' with oraclePrefix set, date kinds are formatted
							// here according to sqllen. A length of 9 or more uses dateFormat for
							// DATE, while TIMESTAMP uses tsFormat from 19 up and dateFormat for 9
							// to 18. A length of 8 or less uses timeFormat. When the needed format
							// is null, the provider's own value type is fetched instead.
							if (connection.oraclePrefix.Length > 0)
							{
								string dataType = DataReader.GetDataTypeName(sqlvar_index).ToUpper();
								switch (dataType)
								{
									case "DATE":
										if (sqllen >= 19 && connection.dateFormat != null)
										{
											DateTime dt = (DateTime)DataReader.GetValue(sqlvar_index);
											o = dt.ToString(connection.dateFormat);
										}
										else if (sqllen < 19 && sqllen >= 9 && connection.dateFormat != null)
										{
											DateTime dt = (DateTime)DataReader.GetValue(sqlvar_index);
											o = dt.ToString(connection.dateFormat);
										}
										else if (sqllen <= 8 && connection.timeFormat != null)
										{
											DateTime dt = (DateTime)DataReader.GetValue(sqlvar_index);
											o = dt.ToString(connection.timeFormat);
										}
										else
										{
											// The provider-specific getter is found by name on the
											// reader's runtime type through reflection. An
											// InvokeMember failure surfaces as an exception to the
											// caller.
											o = DataReader.GetType().InvokeMember(
												"GetOracleDate",
												System.Reflection.BindingFlags.InvokeMethod,
												null, DataReader, new object[] { sqlvar_index });
											isOracleDate = true;
										}
										break;
									case "TIMESTAMP":
										if (sqllen >= 19 && connection.tsFormat != null)
										{
											DateTime dt = (DateTime)DataReader.GetValue(sqlvar_index);
											o = dt.ToString(connection.tsFormat);
										}
										else if (sqllen < 19 && sqllen >= 9 && connection.dateFormat != null)
										{
											DateTime dt = (DateTime)DataReader.GetValue(sqlvar_index);
											o = dt.ToString(connection.dateFormat);
										}
										else if (sqllen <= 8 && connection.timeFormat != null)
										{
											DateTime dt = (DateTime)DataReader.GetValue(sqlvar_index);
											o = dt.ToString(connection.timeFormat);
										}
										else
										{
											o = DataReader.GetType().InvokeMember(
												"GetOracleTimeStamp",
												System.Reflection.BindingFlags.InvokeMethod,
												null, DataReader, new object[] { sqlvar_index });
											isOracleDate = true;
										}
										break;
									case "TIMESTAMPLTZ":
										// TIMESTAMPLTZ is always flagged, so the text is later cut
										// to sqllen when procob is set and FormatDate is '5'.
										isOracleDate = true;
										if (connection.tsFormat != null)
										{
											DateTime dt = (DateTime)DataReader.GetValue(sqlvar_index);
											o = dt.ToString(connection.tsFormat);
										}
										else
										{
											o = DataReader.GetType().InvokeMember(
												"GetOracleTimeStampLTZ",
												System.Reflection.BindingFlags.InvokeMethod,
												null, DataReader, new object[] { sqlvar_index });
										}
										break;
									case "TIMESTAMPTZ":
										isOracleDate = true;
										if (connection.tszFormat != null)
										{
											o = DataReader.GetType().InvokeMember(
												"GetOracleTimeStampTZ",
												System.Reflection.BindingFlags.InvokeMethod,
												null, DataReader, new object[] { sqlvar_index });
											// The provider value's Value and TimeZone properties
											// are read through reflection. The TimeZone text, less
											// any leading '+', must parse as a TimeSpan, for example
											// "+02:00".
											DateTime dt = (DateTime)((o.GetType().GetProperty("Value")).GetValue(o, null));
											TimeSpan tz = (TimeSpan.Parse(((string)o.GetType().GetProperty("TimeZone").GetValue(o, null)).TrimStart('+')));
											// This DateTimeOffset constructor throws when dt is of
											// Utc kind with a nonzero offset, or of Local kind
											// with an offset other than the local one.
											DateTimeOffset dtz = new DateTimeOffset(dt, tz);
											o = dtz.ToString(connection.tszFormat);
										}
										else
										{
											o = DataReader.GetType().InvokeMember(
												"GetOracleTimeStampTZ",
												System.Reflection.BindingFlags.InvokeMethod,
												null, DataReader, new object[] { sqlvar_index });
										}
										break;
									default:
										o = DataReader.GetValue(sqlvar_index);
										break;
								}
							}
							else
							{
								o = DataReader.GetValue(sqlvar_index);
							}
						}
					}
					else
					{
						// Buffered rows carry their provider type name in the column's
						// ExtendedProperties["DataType"]. A null entry matches no case below.
						o = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
						Assembly ds = connection.dbConnection.GetType().Assembly;
						if (connection.oraclePrefix.Length == 0)
						{
							string dataType = (string)StatementDataSet.Tables[0].Columns[sqlvar_index].ExtendedProperties["DataType"];
							if ((dataType != null && dataType.Equals("DATE")))
							{
								isStdDate = true;
							}
						}
						else
						{
							string dataType = (string)StatementDataSet.Tables[0].Columns[sqlvar_index].ExtendedProperties["DataType"];
							switch (dataType)
							{
								case "DATE":
									isOracleDate = true;
									if (IXLETEC.procob && IXLETEC.FormatDate == '5')
									{
										if (sqllen >= 19 && connection.dateFormat != null)
										{
											DateTime dt = (DateTime)((o.GetType().GetProperty("Value")).GetValue(o, null));
											o = dt.ToString(connection.dateFormat);
										}
										else if (sqllen < 19 && sqllen >= 9 && connection.dateFormat != null)
										{
											DateTime dt = (DateTime)((o.GetType().GetProperty("Value")).GetValue(o, null));
											o = dt.ToString(connection.dateFormat);
										}
										else if (sqllen <= 8 && connection.timeFormat != null)
										{
											DateTime dt = (DateTime)((o.GetType().GetProperty("Value")).GetValue(o, null));
											o = dt.ToString(connection.timeFormat);
										}
									}
									break;
								case "TIMESTAMP":
								case "TIMESTAMPLTZ":
									isOracleDate = true;
									if (IXLETEC.procob && IXLETEC.FormatDate == '5')
									{
										if (sqllen >= 19 && connection.tsFormat != null)
										{
											DateTime dt = (DateTime)((o.GetType().GetProperty("Value")).GetValue(o, null));
											o = dt.ToString(connection.tsFormat);
										}
										else if (sqllen < 19 && sqllen >= 9 && connection.dateFormat != null)
										{
											DateTime dt = (DateTime)((o.GetType().GetProperty("Value")).GetValue(o, null));
											o = dt.ToString(connection.dateFormat);
										}
										else if (sqllen <= 8 && connection.timeFormat != null)
										{
											DateTime dt = (DateTime)((o.GetType().GetProperty("Value")).GetValue(o, null));
											o = dt.ToString(connection.timeFormat);
										}
									}
									break;
								case "TIMESTAMPTZ":
									isOracleDate = true;
									if (IXLETEC.procob && IXLETEC.FormatDate == '5')
									{
										if (connection.tszFormat != null)
										{
											DateTime dt = (DateTime)((o.GetType().GetProperty("Value")).GetValue(o, null));
											TimeSpan tz = (TimeSpan.Parse(((string)o.GetType().GetProperty("TimeZone").GetValue(o, null)).TrimStart('+')));
											DateTimeOffset dtz = new DateTimeOffset(dt, tz);
											o = dtz.ToString(connection.tszFormat);
										}
									}
									break;
								default:
									break;
							}
						}
					}
					break;
			}
			// Binary values are returned unconverted, and badData tells the caller when binary was
			// not allowed.
			if (o is byte[])
			{
				if (!allowBinary)
				{
					badData = true;
				}
				return o;
			}
            else if (isOracleDate && (IXLETEC.procob && (IXLETEC.FormatDate == '5')))  // Disp. Std. Oracle Date format
            {
                // Any value is turned into text and cut to sqllen characters. For example, 25
                // characters with sqllen 19 keep the first 19.
                string outString = o.ToString();
                if (outString.Length > sqllen) outString = outString.Substring(0, sqllen);
                o = outString;
                return o;
            }
            else if (o is DateTime)
			{
				DateTime d = (DateTime)o;
				// Chooses full timestamp text in three cases: a provider date with sqllen 19 or
				// more, a non-Oracle value that is not a standard date and whose sqllen is neither
				// 10 nor 8, or an Oracle value that is not a provider date and whose sqllen is not
				// 10. Because && binds tighter than ||, each clause is tested as a whole.
				if (((connection.dbmsType == DBMSType.DBMS_Oracle) && (sqllen >= 19)) && isOracleDate ||
					(((connection.dbmsType != DBMSType.DBMS_Oracle) && (sqllen != 10)) && 
					(sqllen != 8) && !isStdDate) ||
					((connection.dbmsType == DBMSType.DBMS_Oracle) && !isOracleDate && (sqllen != 10)))
				{
				    // MAINFRAME with sqllen 19 or more gives the 26-character dashed and dotted
				    // form. For SQL Server, a DATETIME column gives a 23-character form with
				    // milliseconds, and any other column falls through to the steps below.
				    if (sqllen >= 19 && IXLETEC.dialect == DIALECT.MAINFRAME)
				        return d.ToString("yyyy'-'MM'-'dd'-'HH'.'mm'.'ss'.'ffffff");
				    else if ((sqllen >= 19) && DataReader != null && connection.dbmsType == DBMSType.DBMS_MSSqlServer)
					    if (DataReader.GetDataTypeName(sqlvar_index).ToUpper() == "DATETIME")
						    return d.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss'.'fff");

					// A tstampsep of '-' always gives the same 26-character form, whatever sqllen
					// is.
					if (IXLETEC.tstampsep == (char)0x2d)
						return d.ToString("yyyy'-'MM'-'dd'-'HH'.'mm'.'ss'.'ffffff");
					// Builds a 29-character text, with seven fraction digits plus "00", and then
					// trims it. For example, a fraction of .5 with sqllen 23 loses zeros until it
					// ends in ".500". A fraction of .0 with sqllen 19 loses every zero and then
					// the lone '.' at length 20. Trimming stops at the first nonzero digit, even
					// when that leaves the text longer than sqllen.
					string t = d.ToString("yyyy'-'MM'-'dd'" + IXLETEC.tstampsep + "'HH':'mm':'ss'.'fffffff00");
					while (t.Length > 19 && t.Length > sqllen)
					{
						if (t[t.Length - 1] == (char)'0' || t.Length == 20)
						{
							t = t.Substring(0, t.Length - 1);
						}
						else break;
					}
					return t;
				}
				else if (((connection.dbmsType == DBMSType.DBMS_Oracle) && (sqllen < 19) && (sqllen >= 9) && isOracleDate) ||
						 ((sqllen == 10)) ||
						 isStdDate)
				{
					// FormatDate sets the field order. '1' gives MM/dd/yyyy, '3', '4' and '6' give
					// yyyy-MM-dd, and '2' gives dd.MM.yyyy. A non-space datedelim replaces the
					// default separator. Any other code falls through to o.ToString() at the end.
					switch (IXLETEC.FormatDate)
					{
						case (char)'1':
							if (IXLETEC.datedelim != (char)' ')
								return d.ToString(@"MM'" + IXLETEC.datedelim + @"'dd'" + IXLETEC.datedelim + @"'yyyy");
							return d.ToString(@"MM'/'dd'/'yyyy");
						case (char)'3':
						case (char)'4':
						case (char)'6':
							if (IXLETEC.datedelim != (char)' ')
								return d.ToString(@"yyyy'" + IXLETEC.datedelim + @"'MM'" + IXLETEC.datedelim + @"'dd");
							return d.ToString(@"yyyy'-'MM'-'dd");
						case (char)'2':
							if (IXLETEC.datedelim != (char)' ')
								return d.ToString(@"dd'" + IXLETEC.datedelim + @"'MM'" + IXLETEC.datedelim + @"'yyyy");
							return d.ToString(@"dd'.'MM'.'yyyy");
						case (char)'5':
							// Provider dates use dateFormat when it is set, and are otherwise
							// wrapped in the provider's Types.OracleDate, which is found by name
							// in the connection's assembly, so that its own ToString applies. Any
							// other date under '5' gets DateTime.ToString() with the current
							// culture.
							if (isOracleDate)
                            {
								if (connection.dateFormat != null)
                                {
									DateTime dt = (DateTime)o;
									o = dt.ToString(connection.dateFormat);
                                }
                                else
                                {
									Type OraTyp = connection.dbConnection.GetType().Assembly.GetType(connection.oraclePrefix + "Types.OracleDate");
									o = Activator.CreateInstance(OraTyp, new object[] { o });
								}
 							}
							return o.ToString();
						default:
							break;
					}
				}
				else if (((connection.dbmsType == DBMSType.DBMS_Oracle) && (sqllen <= 8) && isOracleDate) ||
								(sqllen == 8))
				{
					// FormatTime '1' gives a 12-hour hh:mm with AM/PM, '3' and '4' give HH:mm:ss,
					// and '2' and '6' give HH.mm.ss. A non-space timedelim replaces the default
					// separator.
					switch (IXLETEC.FormatTime)
					{
						case (char)'1':
							if (IXLETEC.timedelim != (char)' ')
								return d.ToString(@"hh'" + IXLETEC.timedelim + @"'mm' 'tt");
							return d.ToString(@"hh':'mm' 'tt");
						case (char)'3':
						case (char)'4':
							if (IXLETEC.timedelim != (char)' ')
								return d.ToString(@"HH'" + IXLETEC.timedelim + @"'mm'" + IXLETEC.timedelim + @"'ss");
							return d.ToString(@"HH':'mm':'ss");
						case (char)'2':
						case (char)'6':
							if (IXLETEC.timedelim != (char)' ')
								return d.ToString(@"HH'" + IXLETEC.timedelim + @"'mm'" + IXLETEC.timedelim + @"'ss");
							return d.ToString(@"HH'.'mm'.'ss");
						default:
							break;
					}
				}
			}
			if (o is TimeSpan) {
				TimeSpan ts = (TimeSpan)o;
				if (sqllen == 8) {
					string tsTime = ts.ToString();
					// The TimeSpan text is attached to a fixed day and parsed, so the time formats
					// above can be reused. For example, 13:05:00 formats as 01:05 PM under code
					// '1'. The parse follows the current culture.
					DateTime d = Convert.ToDateTime("01/01/2010 " + tsTime);
					switch (IXLETEC.FormatTime) {
						case (char)'1':
							if (IXLETEC.timedelim != (char)' ')
								return d.ToString(@"hh'" + IXLETEC.timedelim + @"'mm' 'tt");
							return d.ToString(@"hh':'mm' 'tt");
						case (char)'3':
						case (char)'4':
							if (IXLETEC.timedelim != (char)' ')
								return d.ToString(@"HH'" + IXLETEC.timedelim + @"'mm'" + IXLETEC.timedelim + @"'ss");
							return d.ToString(@"HH':'mm':'ss");
						case (char)'2':
						case (char)'6':
							if (IXLETEC.timedelim != (char)' ')
								return d.ToString(@"HH'" + IXLETEC.timedelim + @"'mm'" + IXLETEC.timedelim + @"'ss");
							return d.ToString(@"HH'.'mm'.'ss");
						default:
							break;
					}
				}
			}
			if (o is DateTimeOffset) {
				DateTimeOffset d = (DateTimeOffset)o;
				// DateTimeOffset values always give full text: seven fraction digits, a literal
				// "00 ", and the offset, such as +02:00.
				return d.ToString("yyyy'-'MM'-'dd'" + IXLETEC.tstampsep + "'HH':'mm':'ss'.'fffffff'00 'K");
			}
			// Strings and null come back unchanged. Every other value falls back to its
			// culture-dependent ToString.
			if (o is String || o == null)
				return o;

			return o.ToString();
		}

		/// <summary>
		/// Returns the value with no conversion. Unlike the other readers, it checks
		/// isOracleReturning first for every statement type. Statements without a cursor read the
		/// reader only for a MAINFRAME singleton with an open reader, and read the parameters
		/// otherwise.
		/// </summary>
		public Object GetObject(short sqlvar_index) {
            if (isOracleReturning)
                return (((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value);

            switch (statType) {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == (int)FuncRTSOP.rts_sqlbind)
                        return (((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value);
                    if (StatementDataSet == null)
					{
						return (DataReader.GetValue(sqlvar_index));
					}
					else
					{
						return (StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index]);
					}
				case StatementType.staticNoCursor:
				case StatementType.dynamicNoCursor:
				case StatementType.plsql:
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && isSingleton && DataReader!=null)
                    {
						return (DataReader.GetValue(sqlvar_index));
                    }
                    else
					{
						return (((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value);
					}
				default:
					if (StatementDataSet == null)
					{
						return (DataReader.GetValue(sqlvar_index));
					}
					else
					{
						return (StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index]);
					}
			}
		}

		/// <summary>
		/// Uses the same sources as GetObject, except that isOracleReturning is checked only for
		/// cursor-less default types. A non-Boolean value goes through Boolean.Parse, which accepts
		/// "True" or "False" in any case but throws FormatException on text such as "1".
		/// </summary>
		public Boolean GetBoolean(short sqlvar_index) {
			Object o = null;

			switch (statType) {
				case StatementType.staticProcedureCursor:
					if (IXLETEC.lastCall == (int)FuncRTSOP.rts_sqlbind)
						o = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    else if (StatementDataSet == null)
					{
						o =(DataReader.GetValue(sqlvar_index));
					}
					else
					{
						o = (StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index]);
					}
					break;
				case StatementType.staticNoCursor:
				case StatementType.dynamicNoCursor:
				case StatementType.plsql:
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && isSingleton && DataReader!=null)
                    {
						o = DataReader[sqlvar_index];
					}
					else
                    {
						o = (((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value);
                    }
					break;
				default:
                    if (isOracleReturning)
                    {
						o = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else if (StatementDataSet == null)
					{
						o = (DataReader.GetValue(sqlvar_index));
					}
					else
					{
						o = (StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index]);
					}
					break;
			}
			if (o is Boolean)
				return (Boolean)o;
			return Boolean.Parse(o.ToString());
		}


		/// <summary>
		/// Uses the same sources as GetBoolean and narrows the value to a signed byte.
		/// </summary>
		public sbyte GetTiny(short sqlvar_index) {
			Object o = null;

			switch (statType)
			{
				case StatementType.staticProcedureCursor:
					if (IXLETEC.lastCall == (int)FuncRTSOP.rts_sqlbind)
						o = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					else if (StatementDataSet == null)
					{
						o = DataReader.GetValue(sqlvar_index);
					}
					else
					{
						o = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
					}
					break;
				case StatementType.staticNoCursor:
				case StatementType.dynamicNoCursor:
				case StatementType.plsql:
					if ((IXLETEC.dialect == DIALECT.MAINFRAME) && isSingleton && DataReader!=null)
					{
						o = DataReader[sqlvar_index];
					}
					else
					{
						o = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
					}
					break;
				default:
                    if(isOracleReturning){
						o = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }else if (StatementDataSet == null)
                    {
						o = DataReader.GetValue(sqlvar_index);
					}
					else
					{
						o = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
					}
					break;
			}
			if (o is System.SByte) {
			    return (SByte)o;	
			}
			// An unsigned byte is reinterpreted as two's complement. For example, 200 becomes 200
			// - 256 = -56, and 127 stays 127.
			if (o is System.Byte) {
			    byte outByte = (byte)o;
			    return (outByte < 0x80 ? (sbyte)outByte : (sbyte)(outByte-256)); 
			}
			// True gives 1 and false gives 0. Any other value is parsed from text, which throws
			// outside -128 to 127.
			if (o is System.Boolean)
				return Convert.ToSByte((Boolean)o);
			return SByte.Parse(o.ToString());

		}

	}
}
