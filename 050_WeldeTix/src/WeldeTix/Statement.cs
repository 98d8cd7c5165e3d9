using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection.Emit;



#pragma warning disable CS1591
#pragma warning disable CA1305

namespace WeldeTix
{
	[ComVisible(false)]
	
	public partial class Statement
	{
		/// <summary>
		/// Marker text that reformatMSSQLProcedureCall copies unchanged into the EXECUTE text when
		/// it follows a '#' token, counting it as one parameter position.
		/// </summary>
		private const string procNameMarker = "#@$#@$#@$#@$";

		/// <summary>
		/// reformatDynamicCall sets this to procedureCall; CorrectVarIndex remaps indexes only for
		/// staticProcedureCursor and procedureCall.
		/// </summary>
		public StatementType statType;
		public string SQLText;
		public string OriginalSQL;

		//set for delete statements
		private bool isDelete = false;

		//command for this statement
		public IDbCommand cmd;

		//command to perform SELECT....FOR UPDATE
		public IDbCommand lockCmd;

		//this is the commmand for prepared statements, if required
		//(if a statement executes and it has params then aux_cmd contains the
		//the prepared command so it can be re-executed easily).

		public IDbCommand aux_cmd;

		//cursor name (com fetches)
		public string cursorName;

		//flag if we have a datatype error
		public bool badData;

		//Flag that this statement uses the object cursor
		public bool isObjectCursor;

		//hold/non-hold cursors
		public bool isHold;

		//keep a cursor open after a rollback
		public bool isHoldRB;

		//returns a rowset (e.g. from an SP or deferred prepare)
		public bool isReturn;


		//stored in an sql plus block
		public bool isplsql;

		/// <summary>
		/// When set, CorrectVarIndex returns every index unchanged.
		/// </summary>
		public bool isSingleton;

		public bool isSqlClient;

		//the datareader created to actually run the query
		public IDataReader DataReader;

		//the datareader of the "parent" cursor if the current one is a lock cursor
		public IDataReader CursorDataReader;

		//the datareader of the "lock" cursor
		public IDataReader LockDataReader;

		public IDbDataAdapter DataAdapter;

		//Dataset to fill the rowsets
		public DataSet StatementDataSet;

		//How many rows does the DataSet contain for this statement
		public int NumRows;

		public int CurrentRow;

		internal int rowsetStart;

		public int blockRow;
		public int Rownum;
		public int useCount;

		//stats
		public int totalRowCount;
		public int zeroRowCount;
		public int openRowCount;
		public int maxRowCount;
		public int minRowCount;
		public int maxCount;
		public int minCount;

		public bool isPrepared;

		//for deferred prepare
		private bool needsPrepare;
		private bool isInsertUpdateDelete;

		//connection on which this statement is created
		private Connection connection;

		public int lastUse;

		//on close, can it be purged?
		public bool canPurge;

		internal DataTable resultSetMetadata;
		internal Statement relatedStatement;
		public string progID;
		
		internal int objectID;
		internal short section;
		/// <summary>
		/// Incremented by replaceParamMarkers for each marker it renumbers and reset by it only on
		/// a non-prepare pass; setParameterProperties does nothing when it is zero.
		/// </summary>
		private int paramCount;
		private bool[] rowDeleted;
		/// <summary>
		/// One letter per parameter, built by setParamModes. The code here produces I, O, B, N, U,
		/// R and D (D becomes I), and CorrectVarIndex also skips C.
		/// </summary>
		public string paramModes;
		/// <summary>
		/// One Y or N per parameter, Y where the server's type code is in the date/time set tested
		/// in setParamModes and setParameterProperties; setParameterProperties sets it to null when
		/// it does not apply.
		/// </summary>
		public string paramDateTimeFlag;
		/// <summary>
		/// Names from the [name] parts of the mode comment, padded with empty strings so each name
		/// sits at its parameter's position; reformatMSSQLProcedureCall writes name= for non-empty
		/// entries.
		/// </summary>
		private ArrayList paramNames;
		private bool useSQLServerScalar;
		private bool useOracleScalar;
		private IDataParameter resultParam;
		public DataTable bindingTable;
		private WeldeTix IXLETEC;
		private Error errorHandler;
		
		internal bool isServerSideCursor;
		public int cursorHandle;
		public int statementHandle;

		public bool forceClose;

		private string parameterString;

		//OpenESQL specific fields
		private int scrollParamValue;
		private int ccParamValue;
		public string cursorNameAtServer;
		private bool cursorNameSetAtServer;

		
		public string tempTableName;
		public string onCommitOption;
		internal bool isTempTable;
		internal int previousBlockFetchSize;
		internal int pgOffEndAdj;
		internal int pgBeforeStartAdj;
		internal int fetchRelativeOffset;
		internal int nthRowInRowset;
		internal bool isAtomic;
		internal int callSequenceNo;
		internal int relatedSection;
		internal bool rowIdAdded;
		internal bool rowIdBound;
		internal bool lockRowIdBound;
		internal bool hasNoWait;
		internal int rowsFetched;
		internal string lockSQL;
		internal bool isOracleReturning;

		/// <summary>
		/// Matches on Type.Name alone, so a nullable wrapper such as int? (name "Nullable`1") and
		/// any unlisted type fall through to Object; SByte maps to Int16.
		/// </summary>
		public static DbType getDbType(Type t)
		{
			switch (t.Name)
			{
				case "Boolean": return DbType.Boolean;
				case "Byte": return DbType.Byte;
				case "SByte": return DbType.Int16;
				case "Int16": return DbType.Int16;
				case "Int32":
					return DbType.Int32;
				case "Int64":
					return DbType.Int64;
				case "UInt16":
					return DbType.UInt16;
				case "UInt32":
					return DbType.UInt32;
				case "UInt64":
					return DbType.UInt64;
				case "Single":
					return DbType.Single;
				case "Double":
					return DbType.Double;
				case "Decimal":
					return DbType.Decimal;
				case "DateTime":
					return DbType.DateTime;
				case "String":
					return DbType.String;
				case "StringFixedLength":
					return DbType.StringFixedLength;
				case "AnsiString":
					return DbType.AnsiString;
				case "AnsiStringFixedLength":
					return DbType.AnsiStringFixedLength;
			}
			return DbType.Object;
		}


		//parse the sql to check if this is an update, insert, or delete statement
		//this is used to execute statements along with command completion messages
		private bool checkInsertUpdateDelete(String SQLText)
		{
			int tokenStart = 0;

			int len = SQLText.Length;

			// Only the first token decides: "delete from t" returns true and also sets isDelete,
			// while "select ..." returns false; isDelete is never cleared here.
			String op = Util.parse(SQLText, ref tokenStart, true).ToUpper();
			switch (op)
			{
				case "INSERT":
				case "UPDATE":
					return true;
				case "DELETE":
					isDelete = true;
					return true;
				default:
					break;
			}
			return false;
		}


		/// <summary>
		/// Consumes one parameter marker, either a braced {...} group or a host variable, and adds
		/// its direction letter to opts. For a valid marker it writes '(' before the first or ','
		/// before later ones, then the marker text, to stat and increments count; e.g. "? OUT" with
		/// count 0 adds 'O' and "(?". A CURSOR marker on a non-Oracle connection still returns true
		/// but writes nothing to either builder.
		/// </summary>
		private bool parseParam(Util parser, ref int count, StringBuilder stat, StringBuilder opts, bool isResult)
		{
			bool isValid = true;

			string ch = "?";
			bool isMarker = false;
			if (parser.option("{"))
			{
				StringBuilder paramstr = new StringBuilder();
				paramstr.Append("{");

				// Gathers tokens up to the closing brace and then appends the brace itself, so ch
				// holds the whole {...} text.
				while (parser.Token != "}")
				{
					paramstr.Append(parser.accept());
				}
				paramstr.Append(parser.accept());
				ch = paramstr.ToString();
				isMarker = true;
			}
			else
				isMarker = parser.optionHostVar();

			if (isMarker)
			{
				// A return-value marker records only 'R'; the caller writes the "{?=call " text
				// itself.
				if (isResult)
				{
					opts.Append("R");
					return true;
				}
				else
				{
					// The index of the matched keyword chooses the letter; a marker with no
					// direction keyword is taken as input.
					switch (parser.option("IN", "INPUT", "OUT", "OUTPUT", "INOUT", "CURSOR"))
					{
						case 0:
						case 1:
							opts.Append("I");
							break;
						case 2:
						case 3:
							opts.Append("O");
							break;
						case 4:
							opts.Append("B");
							break;
						case 5: /* cursor i.e. sys refcursor */
							if (connection.dbmsType == DBMSType.DBMS_Oracle)
							{
								opts.Append("U");
							}
							else
							{
								isValid = false;
							}
							break;

						default:
							opts.Append("I");
							break;
					}
				}

				if (isValid)
				{
					if (count <= 0)
						stat.Append("(");
					else
						stat.Append(",");
					stat.Append(ch);
					count++;
				}
				return true;
			}
			return false;
		}

		//process JDBC '{..}' escape sequences to MSSql statements
		private string reformatDynamicCall(string str, bool namedParams, String paramPrefix)
		{
			Util parser = Util.InitParser(str);

			StringBuilder stat = new StringBuilder();
			StringBuilder opts = new StringBuilder("/*");

			// Text that does not open with a brace is returned unchanged, and statType is left as
			// it was.
			if (!parser.option("{"))
				return str;
			int paramCount = 0;
			if (parseParam(parser, ref paramCount, stat, opts, true))
			{
				parser.accept("=");
				parser.accept("CALL");
				stat.Append("{?=call ");
			}
			else if (parser.option("CALL"))
			{
				stat.Append("{call ");
			}

			stat.Append(parser.Token);
			parser.acceptSQLIdent();
			parser.option("(");

			int nArgs = 0;
			String s = parser.Token;
			if (!s.Equals(")") && !s.Equals("}"))
			{
				for (; ; )
				{
					if (parseParam(parser, ref nArgs, stat, opts, false) == true)
					{
						if (parser.option(","))
							continue;
					}
					else
					{
						// When the argument is not a marker but is followed by '=', it is a
						// parameter name: the name goes into opts and only the marker goes into
						// stat.
						String arg = parser.accept();
						if (parser.option("="))
						{
							if (parseParam(parser, ref nArgs, stat, opts, false) == true)
							{
								opts.Append("[");
								opts.Append(arg);
								opts.Append("]");

								if (parser.option(","))
									continue;
								break;
							}
						}
						// Arguments that are not markers are copied as they are.
						stat.Append(arg);

						if (parser.option(","))
							continue;
					}
					break;
				}
			}
			parser.option(")");
			parser.accept("}");
			// The closing parenthesis is written only when a marker opened the list in parseParam.
			if (nArgs > 0)
				stat.Append(")");
			stat.Append("}");

			opts.Append("*/");
			opts.Append(stat);
			//Set the statement type to procedureCall
			statType = StatementType.procedureCall;
			return (opts.ToString());
		}


		//replace paramater markers with the correct value for MSSQL/SQLClient or OLEDB
		private string replaceParamMarkers(String str, bool namedParams, String paramPrefix, SQLDA sqlda, bool forPrepare, StatementType statType)
		{
			StringBuilder ret = new StringBuilder();

			StringBuilder paramName = null;
			char literalDelim = ' ';
			bool literalSeen = false;
			bool procOuterCall = false;
			bool commentSeen = false;
			if (!forPrepare)
				paramCount = 0;
			int pos = 0;
			int len = str.Length;


			for (; pos < len && Char.IsWhiteSpace(str[pos]); pos++) ;
			if (pos < len - 1 && str[pos] == '/' && str[pos + 1] == '*')
			{
				pos++;
				for (; pos < len - 1; pos++)
				{
					if (str[pos] == '*' && str[pos + 1] == '/')
					{
						pos += 2;
						break;
					}
				}
			}
			for (; pos < len && Char.IsWhiteSpace(str[pos]); pos++) ;

			if (pos < len - 1 && str[pos] == '/' && str[pos + 1] == '*')
			{
				pos++;
				for (; pos < len - 1; pos++)
				{
					if (str[pos] == '*' && str[pos + 1] == '/')
					{
						pos += 2;
						break;
					}
				}
			}
			for (; pos < len && Char.IsWhiteSpace(str[pos]); pos++) ;

			if (pos < len && str[pos] == '{')
			{
				pos++;
				for (; pos < len && Char.IsWhiteSpace(str[pos]); pos++) ;
			}
			ret.Append(str, 0, pos);
			while (pos < len)
			{
				char ch = str[pos++];
				if (commentSeen)
				{
					ret.Append(ch);
					if (ch == '*')
					{
						if (pos >= len)
							break;
						ch = str[pos++];
						ret.Append(ch);
						if (ch == '/')
							commentSeen = false;
					}
				}
				else if (procOuterCall)
				{
					// The text of a {...} marker up to '}' becomes the column name and is not
					// copied into ret.
					if (ch == '}')
					{
						procOuterCall = false;
						if (!forPrepare)
						{
							SQLParam newParam = new SQLParam();
							newParam.sqlcolname = paramName.ToString();
							newParam.sqlcolversion = DataRowVersion.Current;
							String colnameUpper = newParam.sqlcolname.ToUpper();
							// The suffix chooses the row version and is removed,
							// case-insensitively: ".ORIGINAL" is 9 characters and ".CURRENT" is 8,
							// so "{price.Original}" binds column "price" at
							// DataRowVersion.Original.
							if (colnameUpper.EndsWith(".ORIGINAL"))
							{
								newParam.sqlcolversion = DataRowVersion.Original;
								newParam.sqlcolname = newParam.sqlcolname.Substring(0, newParam.sqlcolname.Length - 9);
							}
							else if (colnameUpper.EndsWith(".CURRENT"))
							{
								newParam.sqlcolversion = DataRowVersion.Current;
								newParam.sqlcolname = newParam.sqlcolname.Substring(0, newParam.sqlcolname.Length - 8);
							}
							else if (colnameUpper.EndsWith(".DEFAULT"))
							{
								newParam.sqlcolversion = DataRowVersion.Default;
								newParam.sqlcolname = newParam.sqlcolname.Substring(0, newParam.sqlcolname.Length - 8);
							}
							else if (colnameUpper.EndsWith(".PROPOSED"))
							{
								newParam.sqlcolversion = DataRowVersion.Proposed;
								newParam.sqlcolname = newParam.sqlcolname.Substring(0, newParam.sqlcolname.Length - 9);
							}
							// The parameter goes in at the marker's zero-based position and sqld
							// counts it. If sqld then exceeds sqln, sqln grows; if sqln still
							// exceeds sqld, the last entry is removed so the list length stays the
							// same.
							sqlda.SQLParams.Insert(paramCount - 1, newParam);
							sqlda.sqld++;
							if (sqlda.sqld > sqlda.sqln)
							{
								sqlda.sqln++;
							}
							else if (sqlda.sqln > sqlda.sqld)
							{
								sqlda.SQLParams.RemoveAt(sqlda.SQLParams.Count - 1);
							}
						}
					}
					else
					{
						if (!forPrepare)
							paramName.Append(ch);
					}
				}
				else if (literalSeen)
				{
					ret.Append(ch);
					if (ch == literalDelim)
						literalSeen = false;
				}
				else
				{
					switch (ch)
					{
						case '?':
							if (!literalSeen)
							{
								if (forPrepare)
								{
									ret.Append("'1'");
								}
								else
								{
									paramCount++;
									ret.Append(paramPrefix);
									if (namedParams)
										ret.Append(paramCount.ToString());
									else
										ret.Append(ch);
								}
								continue;
							}
							break;
						case '\'':
						case '\"':
							if (literalSeen)
							{
								if (literalDelim == ch)
									literalSeen = false;
							}
							else
							{
								literalSeen = true;
								literalDelim = ch;
							}
							break;
						case '{':
							if (!literalSeen)
							{
								if (forPrepare)
								{
									ret.Append("'1'");
								}
								else
								{
									paramCount++;
									ret.Append(paramPrefix);
									if (namedParams)
										ret.Append(paramCount.ToString());
									else
										ret.Append("?");
									procOuterCall = true;
									paramName = new StringBuilder();
								}
								continue;
							}
							break;
						// A colon counts as a marker only when whitespace follows it, so ":name"
						// is copied unchanged.
						case ':':
							if (!literalSeen && Char.IsWhiteSpace(str[pos]))
							{
								paramCount++;
								ret.Append(paramPrefix);
								if (namedParams)
									ret.Append(paramCount.ToString());
								else
									ret.Append(ch);
								continue;
							}
							break;
					}
					ret.Append((ch));
					if (!literalSeen && ch == '/' && str[pos] == '*')
						commentSeen = true;
				}
			}
			// In the mainframe dialect or with hcossEnabled, dynamic statements on SQL Server
			// outside SQL CLR are passed through the DB2 parser's QualifySQLDT with the
			// connection's current qualifier.
			if (statType == StatementType.dynamicCursor || statType == StatementType.dynamicSQL)
			{
				if (IXLETEC.dialect == DIALECT.MAINFRAME || connection.hcossEnabled)
				{
					if (IXLETEC.currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer && !IXLETEC.runningInSqlClr)
					{
						Object DB2Parser = IXLETEC.getDB2Parser();
						if (DB2Parser != null)
						{
							// Two newlines are appended before qualification and removed again if
							// the qualified text still ends with them.
							ret.Append("\n\n");
							string dqSQLText = ret.ToString();
							string qdSQLText;
							IXLETEC.setDynamicQualifier(IXLETEC.currentConnection);
							// When date detection is off, fixed format characters are passed
							// instead of the configured date and time formats.
							if (IXLETEC.detectDate != DetectDateMode.None)
							{
								qdSQLText = ((QuabeVex.OpenESQL.IHCOParser)DB2Parser).QualifySQLDT(IXLETEC.currentConnection.currentQualifier, dqSQLText, IXLETEC.FormatDate, IXLETEC.FormatTime);
							}
							else
							{
								qdSQLText = ((QuabeVex.OpenESQL.IHCOParser)DB2Parser).QualifySQLDT(IXLETEC.currentConnection.currentQualifier, dqSQLText, '5', '5');
							}
							// With dynamicrules "R" and a current SQL id, the statement is wrapped
							// in execute as user ... revert; single quotes in the id are doubled
							// to keep the literal valid, so ab'c becomes 'ab''c'.
							if (qdSQLText != null && connection.dynamicrules == "R" && connection.currentSqlId.Length > 0)
							{
								qdSQLText = String.Format("execute as user = '{0}'; {1}; revert", connection.currentSqlId.Replace("'", "''"), qdSQLText);
							}
							if (qdSQLText != null)
							{
								if (qdSQLText.EndsWith("\n\n"))
									qdSQLText = qdSQLText.Substring(0, qdSQLText.Length - 2);
								int i;
								int nLength = qdSQLText.Length;
								int nNewLineCount = 0;
								char[] chars = qdSQLText.ToCharArray();
								// Newline, form feed and carriage return are each replaced by a
								// space in place, so the length and character positions do not
								// change.
								for (i = 0; i < nLength; i++)
								{
									if ((chars[i] == '\n') || (chars[i] == '\f') || (chars[i] == '\r'))
									{
										chars[i] = ' ';
										nNewLineCount++;
									}
								}

								if (nNewLineCount > 0)
								{
									qdSQLText = new String(chars);
								}
							}
							// A null result from the parser falls back to the unqualified text,
							// which keeps its two trailing newlines.
							if (qdSQLText != null) dqSQLText = qdSQLText;
							return dqSQLText;
						}
					}
				}
			}

			return ret.ToString();
		}

		private string setParamModes(string SQLText, Error errorhandler)
		{
			bool getModesFromServer = true;
			StringBuilder modes = new StringBuilder();
			StringBuilder checkCallParamModes = new StringBuilder();
			int tokenStart = 0;
			int tokenEnd = 0;
			int len = SQLText.Length;


			procedureName = "";


			// Only spaces are skipped before checking for the comment.
			for (; SQLText[tokenStart] == ' '; tokenStart++) ;

			if (Util.matches(SQLText, tokenStart, "/*"))
			{

				tokenStart += 2;
				tokenEnd = tokenStart;
				for (; !Util.matches(SQLText, tokenStart, "*/"); tokenStart++) ;

				paramModes = SQLText.Substring(tokenEnd, tokenStart - tokenEnd);

				// Removes the name element '[name]' (if it exists) from the mode element and builds them separately
				tokenEnd = 0;
				int paramModeIndex = 0;

				// tokenEnd is reused here as the count of mode letters seen so far; it sets how
				// far paramNames is padded.
				while (paramModeIndex < paramModes.Length)
				{
					char ch = paramModes[paramModeIndex++];

					if (ch == '[')
					{
						StringBuilder paramName = new StringBuilder();

						ch = paramModes[paramModeIndex++];
						do
						{
							paramName.Append(ch);

							ch = paramModes[paramModeIndex++];
						} while (ch != ']');

						if (paramNames == null)
						{
							paramNames = new System.Collections.ArrayList();
						}

						while (paramNames.Count < tokenEnd - 1)
						{
							paramNames.Add("");
						}

						paramNames.Add(paramName.ToString());
					}
					else
					{
						modes.Append(ch);
						tokenEnd++;
					}
				}

				for (int i = 0; i < modes.Length; i++)
				{
					switch (modes[i])
					{
						case 'D':			// Date parameter, bound as an input parameter
							modes[i] = 'I';
							break;

						case 'B':
						case 'I':
						case 'O':
							getModesFromServer = false;
							break;

						case 'N':
							procNameParam = i;
							break;

						default:
							break;
					}
				}


				// Check for the procedure name string, get this from the statement if it exists, else leave it blank as before.
				tokenStart += 2;

				for (; SQLText[tokenStart] == ' '; tokenStart++) ;

				if (Util.matches(SQLText, tokenStart, "/*"))
				{
					tokenStart += 2;
					tokenEnd = tokenStart;
					for (; !Util.matches(SQLText, tokenStart, "*/"); tokenStart++) ;

					procedureName = SQLText.Substring(tokenEnd, tokenStart - tokenEnd);
					tokenStart += 3;
				}

				// Cut off the statement from the end of the marker, if any, so that the marker is not executed as part of the statement.
				SQLText = SQLText.Substring(tokenStart);


			}

			// When the first mode is N and no name comment was given, the name is taken from
			// prospectiveProcname with trailing blanks trimmed.
			if ((procedureName.Length == 0) && (modes.Length > 0) && (modes[0] == 'N') && (IXLETEC.prospectiveProcname is string))
			{
				procedureName = ((string)(IXLETEC.prospectiveProcname)).TrimEnd();
			}

			if (modes.Length > 0 && procedureName.Length > 0 && (getModesFromServer || IXLETEC.checkCallParams))
			{
				// mapOutputParameters is cleared before the query, so CorrectVarIndex returns
				// indexes unchanged afterwards even if the query fails. Any exception here is
				// caught and ignored, and the parsed modes are kept.
				if (IXLETEC.dialect == DIALECT.MAINFRAME && connection.dbmsType == DBMSType.DBMS_MSSqlServer)
				{
					try
					{
						mapOutputParameters = false;
						SqlCommand cmd = new SqlCommand(QUERY_PARAMS, (SqlConnection)connection.dbConnection);
						cmd.Transaction = (SqlTransaction)connection.dbTransaction;
						cmd.Parameters.Add(new SqlParameter("@name", procedureName));
						SqlDataReader sqlRdr = cmd.ExecuteReader();
						StringBuilder inpMarkers = new StringBuilder();
						StringBuilder inpCheckCallArgs = new StringBuilder();

						// If procNameParam >= 0 then query included an extra parameter marker
						// prepended later to SQLText into the containing procedure,
						// i.e. CALL parametised_name(@#@$#...#@$#@$#@$#@$,...
						if (procNameParam >= 0)
						{
							inpMarkers.Append('N');
							if (IXLETEC.checkCallParams)
								inpCheckCallArgs.Append('N');
						}

						while (sqlRdr.Read())
						{
							if (getModesFromServer)
							{
								if (sqlRdr.GetBoolean(1))
								{
									inpMarkers.Append('B');
								}
								else
								{
									inpMarkers.Append('I');
								}
							}
							if (IXLETEC.checkCallParams)
							{
								// We check for the server's date and time datatypes
								// (date, time, datetime2, smalldatetime and datetime).
								byte paramType = sqlRdr.GetByte(2);
								if ((paramType >= 40 && paramType <= 42) ||
									paramType == 58 ||
									paramType == 61)
								{
									inpCheckCallArgs.Append('Y');
								}
								else
								{
									inpCheckCallArgs.Append('N');
								}
							}
						}
						// Server results replace the parsed modes only when the caller gave no
						// directions.
						if (getModesFromServer)
							modes = inpMarkers;
						// This is replaced even when checkCallParams is off, in which case it
						// stays empty and paramDateTimeFlag is not changed.
						checkCallParamModes = inpCheckCallArgs;
						sqlRdr.Close();
						cmd.Dispose();
					}
					catch
					{
					}
				}
			}
			if (modes.Length > 0)
			{
				paramModes = modes.ToString();
			}
			if (checkCallParamModes.Length > 0)
			{
				paramDateTimeFlag = checkCallParamModes.ToString();
			}
			return SQLText;
		}


		//Set the params according to each parameters' property
		private void setParameterProperties(string SQLText, Error errorhandler)
		{
			if (connection.dbmsType != DBMSType.DBMS_MSSqlServer ||
				(IXLETEC.detectDate != DetectDateMode.Server) ||
				(paramCount == 0))
			{
				paramDateTimeFlag = null;
				return;
			}
			StringBuilder inpCheckCallArgs = new StringBuilder();

			try
			{
				// Doubling quotes keeps the statement inside the N'...' literal, so where x = 'a'
				// is sent as where x = ''a''.
				string escapedSQLText = SQLText.Replace("'", "''");
				SqlCommand cmd = new SqlCommand("sp_describe_undeclared_parameters N'" + escapedSQLText + "'",
					(SqlConnection)connection.dbConnection);
				cmd.Transaction = (SqlTransaction)connection.dbTransaction;
				SqlDataReader sqlRdr = cmd.ExecuteReader();
				while (sqlRdr.Read())
				{
					int paramType = (sqlRdr.GetInt32(2));
					if ((paramType >= 40 && paramType <= 42) ||
						paramType == 58 ||
						paramType == 61)
					{
						inpCheckCallArgs.Append('Y');
					}
					else
					{
						inpCheckCallArgs.Append('N');
					}
				}
				sqlRdr.Close();
				cmd.Dispose();


			}
			catch (Exception)
			{
			}
			// When the query fails or returns no rows, paramDateTimeFlag keeps its previous value.
			if (inpCheckCallArgs.Length > 0)
			{
				paramDateTimeFlag = inpCheckCallArgs.ToString();
			}
		}


		public short CorrectVarIndex(short sqlvar_index)
		{


			// 'N' marker indicates the appended paramerterised_call_name,
			//  'C' for CHAR parameter in TransactSQL

			int adjIndex = 0;
			short Nadj = 0;
			if (!mapOutputParameters || isSingleton || paramModes == null)
				return sqlvar_index;

			if (statType != StatementType.staticProcedureCursor && statType != StatementType.procedureCall)
				return sqlvar_index;

			for (short I = 0; I < paramModes.Length; I++)
			{
				switch (paramModes[I])
				{
					case 'C':
						continue;
					case 'D':
						continue;
					case 'I':
						continue;
					case 'N':
						Nadj++;
						continue;
					default:
						break;

				}
				if (adjIndex == sqlvar_index)
				{
					return (short)(I - Nadj);
				}
				adjIndex++;
			}
			return -1;
		}

        /// <summary>
        /// Finds "WHERE CURRENT OF", keeps the text up to and including WHERE, and appends a row-id
        /// test for the DBMS. On Oracle, "UPDATE t SET a=1 WHERE CURRENT OF c1" becomes "UPDATE t
        /// SET a=1 WHERE ROWID = :0". If any step throws, the text is returned unchanged.
        /// </summary>
        protected string setRowId(String SQLText)
        {
			try
			{
				bool parseFlag = false;
				int oldTokenEnd = 0;
				int rownumstrpset = 0;
				String token;

				while (parseFlag != true)
				{
					oldTokenEnd = rownumstrpset;

					token = Util.parse(SQLText, ref oldTokenEnd, false).ToUpper();
					while (!token.Equals("WHERE"))
					{
						token = Util.parse(SQLText, ref oldTokenEnd, false).ToUpper();
					}

					// Remembers the position after this WHERE, so a WHERE that is not followed by
					// CURRENT OF is passed over and the search resumes from there.
					rownumstrpset = oldTokenEnd;
					token = Util.parse(SQLText, ref oldTokenEnd, false).ToUpper();
					if (token.Equals("CURRENT"))
					{
						token = Util.parse(SQLText, ref oldTokenEnd, false).ToUpper();
						if (token.Equals("OF"))
							break;
					}
				}
				//Skip blanks
				while (SQLText[oldTokenEnd] == ' ')
					oldTokenEnd++;

				if (connection.dbmsType == DBMSType.DBMS_Oracle)
				{
					SQLText = SQLText.Substring(0, rownumstrpset)
					+ " ROWID = :0";
				}
				else if (connection.dbmsType == DBMSType.DBMS_Postgres)
				{
					// On Postgres, relatedStatement must be set: a hold cursor matches on oid,
					// otherwise on ctid, and either value is returned as varchar.
					if (relatedStatement.isHold)
					{
						SQLText = SQLText.Substring(0, rownumstrpset)
						+ " oid = oid(:rowid) RETURNING oid::varchar(39)";

					}
					else
					{
						
						SQLText = SQLText.Substring(0, rownumstrpset)
						+ " ctid = tid(:rowid) RETURNING ctid::varchar(39)";

                    }
				}
				else
				{
					SQLText = SQLText.Substring(0, rownumstrpset)
					+ " ROWID = ?";
				}
			}
			catch (Exception) {
			}

			return SQLText;
		}

		/*
		 * Reformat a JDBC procedure call to MSSQL format
		 */
		private string reformatMSSQLProcedureCall(String SQLText)
		{
			String token = null;
			int tokenEnd = 0;
			int len = SQLText.Length;

			int procCallParam = 0;
			StringBuilder stat = new StringBuilder("EXECUTE ");
			bool usingPushedToken = false;     // is it first use of the token pushed back in flow of control?

			if (procNameParam >= 0)
				procCallParam++;
			while (true)
			{
				if (!usingPushedToken)
				{
					token = Util.parse(SQLText, ref tokenEnd, false);
				}
				usingPushedToken = false;
				if (token == "")
					break;
				switch (token.ToUpper())
				{
					case "{":
						continue;
					case "}":
						continue;
					case "(":
						continue;
					case ")":
						continue;
					case "CALL":
						break;
					case "#":
						// The '#' token has already used one character, so the match starts one
						// position back and then jumps past the rest of the marker.
						if (Util.matches(SQLText, tokenEnd - 1, procNameMarker))
						{
							tokenEnd = tokenEnd + procNameMarker.Length - 1;
							stat.Append(procNameMarker);
							procCallParam++;
						}
						break;
					default:
						if (token.StartsWith("@"))
						{
							stat.Append(" ");
							if (paramNames != null && procCallParam < paramNames.Count && paramNames[procCallParam] != null && ((string)paramNames[procCallParam]).Length > 0)
							{
								stat.Append(paramNames[procCallParam]);
								stat.Append("=");
							}
							stat.Append(token);
							token = Util.parse(SQLText, ref tokenEnd, true);
							// A following '=' means the marker is the return-value target of
							// "@1=call", so no OUTPUT is added; the lookahead token is handled on
							// the next pass.
							if (token != "=" && paramModes != null)
							{
								switch (paramModes[procCallParam])
								{
									case 'B':
									case 'O':
										stat.Append(" OUTPUT");
										break;
								}
							}
							usingPushedToken = true;
							procCallParam++;
						}
						else
						{
							stat.Append(token);
						}
						break;
				}
			}
			return stat.ToString();
		}

		/// <summary>
		/// Builds an anonymous PL/SQL block. "{:r = call p(:a, :b)}" becomes roughly "BEGIN :r :=
		/// p(:a , :b); END;" with extra spaces, because a space is appended before every token,
		/// including skipped ones.
		/// </summary>
		private string reformatOracleProcedureCall(String SQLText)
		{
			String token = null;
			int tokenEnd = 0;
			int len = SQLText.Length;


			StringBuilder stat = new StringBuilder("BEGIN ");
			bool firstCALLSeen = false;
			bool usingPushedToken = false;
			bool emptyArgList = true;
			while (true)
			{
				if (!usingPushedToken)
				{
					token = Util.parse(SQLText, ref tokenEnd, true);
				}
				usingPushedToken = false;
				if (token == "")
					break;
				stat.Append(" ");
				switch (token.ToUpper())
				{
					case "{":
						continue;
					case "}":
						continue;
					case "(":
						continue;
					case ")":
						continue;
					case "=":
						if (!firstCALLSeen)
						{
							continue;
						}
						else
						{
							stat.Append(token);
						}
						continue;
					case "CALL":
						firstCALLSeen = true;
						continue;
					case ":":           /* named parameters for Oracle */
						if (firstCALLSeen)
						{
							// The argument list is opened at the first named marker after CALL; if
							// there is none, "(" is added after the loop, which gives "p(); END;".
							if (emptyArgList)
								stat.Append("(");
							emptyArgList = false;
						}
						stat.Append(token);
						token = Util.parse(SQLText, ref tokenEnd, true);
						stat.Append(token);
						if (!firstCALLSeen)
						{
							stat.Append(" := ");
						}
						continue;
					default:
						stat.Append(token);
						continue;
				}
			}
			if (emptyArgList)
				stat.Append("("); //deal with empty parameter lists
			stat.Append("); END;");

			return stat.ToString();
		}

		/// <summary>
		/// Strips the outer braces from the trimmed text; text not wrapped in braces gives an empty
		/// string.
		/// </summary>
		private string reformatDB2ProcedureCall(String SQLText)
		{
			StringBuilder stat = new StringBuilder();
			if ((SQLText.Trim().StartsWith("{")) && (SQLText.Trim().EndsWith("}")))
			{
				/* Strip off the beginning '{' and trailing '}' characters */
				stat.Append(SQLText.Trim().Substring(1, SQLText.Trim().Length - 2));
			}
			return stat.ToString();
		}

		private void decodeFetchOptions(String SQLText)
		{
			int tokenStart = 0;
			int len = SQLText.Length;
			for (; SQLText[tokenStart] == ' '; tokenStart++) ;
			if (Util.matches(SQLText, tokenStart, "/*"))
			{
				tokenStart += 2;
				if (SQLText[tokenStart++] == 'A')
				{
					int nRows = Int32.Parse(Util.parse(SQLText, ref tokenStart, true));
					int forCount = IXLETEC.forCount;
					if (forCount > 0)
					{
						forCount = Math.Min(nRows, forCount);
					}
					else
					{
						forCount = Math.Max(nRows, forCount);
						forCount = Math.Min(nRows, forCount);
					}
					IXLETEC.forCount = forCount;
				}
			}
			blockFetchSize = IXLETEC.forCount;
			if (blockFetchSize <= 0)
			{
				blockFetchSize = 1;
			}
		}
	}
}
