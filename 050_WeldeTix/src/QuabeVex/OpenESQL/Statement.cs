/*
 * Wraps one ADO.NET command for an embedded-SQL runtime, from SQL text rewriting through binding,
 * execution and row fetching. The constructor or SetDynamicSQLText rewrites the incoming text in a
 * fixed order: reformatDynamicCall turns an ODBC call escape into a mode comment plus call,
 * replaceParamMarkers numbers the markers, then setParamModes or setCursorOptions reads the
 * leading comment, and a provider-specific reformat step runs last. These steps share paramCount,
 * paramModes, paramNames, cursorName and statType, so later steps depend on what earlier ones set.
 * BindParameters fills the command's parameters from an SQLDA, Execute runs it as a reader, filled
 * DataSet, scalar or non-query, Fetch moves through rows, and the Get* accessors read the current
 * row or output parameters. Close releases the reader or DataSet and folds openRowCount into the
 * usage counters, while positioned UPDATE/DELETE statements read the current row of another
 * Statement found through the connection.
 */
using System.Data;
using System.Collections;
using System.Text;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Reflection;

namespace QuabeVex.OpenESQL
{
	/// <summary>  Statement class manages SQL elements of a connection.
	/// This class is for internal use.
	/// </summary>
    [ComVisible(false)]
    public class Statement
    {
		/// <summary>  This variable holds statement's type.
		/// </summary>
		/// <seealso cref="StatementType">
		/// </seealso>
		public StatementType statType;

		/// <summary>Set when the statement is a DELETE statement
		/// </summary>
        private bool isDelete = false;
		
		/// <summary>  Internal IDbCommand object.
		/// </summary>
		public System.Data.IDbCommand cmd;
		
		/// <summary>  Cursor name for a select statement.
		/// </summary>		
		public System.String cursorName;
		
		/// <summary>  flag which is raised when the database value could not be converted
		/// </summary>		
		public bool badData = false;
		
		/// <summary>
		/// is this an object cursor or a data cursor
		/// </summary>
		public bool isObjectCursor = false;
		
		/// <summary>
		/// Hold the cursor open at commit
		/// </summary>
		public bool isHold = false;
		
		/// <summary>  Internal IDataReader object.
		/// </summary>
		public System.Data.IDataReader DataReader;
		
		/// <summary>  This variable holds the data adapter for scrollable cursor result sets.
		/// </summary>
		public System.Data.IDbDataAdapter DataAdapter;
		
		/// <summary>
		/// Filled by Execute for cursors that are not both read-only and forward-only; while it is
		/// null, Fetch, GetObject, GetIndicator and HasData read through DataReader instead.
		/// </summary>
		public System.Data.DataSet StatementDataSet;

		/// <summary>
		/// Row count from the last ExecuteNonQuery, set to 0 after a scalar procedure call and
		/// clamped to 0 when negative for positioned updates.
		/// </summary>
		public int NumRows;
		
		/// <summary>  This variable indicates if a statement is INSERT, DELETE or UPDATE statement.
		/// </summary>
		private bool isInsertUpdateDelete;

		/// <summary>  Reference to the connection we are associated with
		/// </summary>
		private Connection connection;

		/// <summary>
		/// Index of the current row in the statement's data set.
		/// </summary>
		public int CurrentRow;

		/// <summary>
		/// optimises the fetching of blocks of rows
		/// </summary>
		public int blockRow;

        /// <summary>
        /// Counters for tracing CACHE STATISTICS
        /// </summary>
        public int useCount;
        /// <summary>
        /// Close adds openRowCount to totalRowCount and counts zero-row opens in zeroRowCount;
        /// Prepare resets these counters, but not openRowCount or closed.
        /// </summary>
        public int totalRowCount;
        public int zeroRowCount;
        /// <summary>
        /// Increased by Fetch after every fetch by the error handler's SQLErrD3 value, then folded
        /// into the statistics by Close.
        /// </summary>
        public int openRowCount;
        /// <summary>
        /// maxRowCount/minRowCount hold the largest and smallest non-zero per-open row counts seen,
        /// and maxCount/minCount how many opens hit them; a minRowCount of 0 means no minimum yet.
        /// </summary>
        public int maxRowCount;
        public int minRowCount;
        public int maxCount;
        public int minCount;
        /// <summary>
        /// Close updates the statistics only while this is 0 and then sets it to 1, so repeated
        /// Close calls count once.
        /// </summary>
        public int closed=0;
        
        /// <summary>
		/// enables us to get the position of the data row of the cursor this positioned
		/// update/delete statement refers to
		/// </summary>
		private Statement relatedStatement;

        /// <summary>
		/// ID value for the referenced program
		/// </summary>
		public string progID;
		
		// ID of the caller program
		private int objectID;

		// Section number of the statement
		private int section;
		
		/// <summary>
		/// Number of statement's parameters.
		/// </summary>
		private int paramCount;  
		
  		/// <summary>
  		/// One flag per DataSet row, allocated in Execute; a positioned DELETE sets the flag for
  		/// the cursor's current row so a later positioned statement on that row is rejected.
  		/// </summary>
  		private bool[] rowDeleted;

        /// <summary>
        /// One letter per call parameter in marker order, as written by parseParam: I, O, B, R or
        /// U; setParamModes strips any [name] groups out of it.
        /// </summary>
        public string paramModes = null;
        /// <summary>
        /// Parameter names given in the call, indexed by parameter position, with empty strings for
        /// unnamed positions; reformatMSSQLProcedureCall emits them as name=marker.
        /// </summary>
        private System.Collections.ArrayList paramNames = null;

        /// <summary>
        /// Set by BindParameters when a SQL Server call has a return-value parameter; Execute then
        /// runs ExecuteScalar and stores the result in resultParam.
        /// </summary>
        private bool useSQLServerScalar = false;
        private bool useOracleScalar = false;
        /// <summary>
        /// The return-value parameter held back from cmd.Parameters by BindParameters; Execute
        /// inserts it at index 0 so it lines up with the R mode letter.
        /// </summary>
        private IDataParameter resultParam;

        /// <summary>
        /// Supplies column size and DbType in fillParam for parameters bound to a column through a
        /// {column} marker.
        /// </summary>
        public System.Data.DataTable bindingTable = null;

        /// <summary>
        /// True while the command text opens a SQL Server server-side cursor; Fetch then pulls row
        /// blocks with sp_cursorfetch and Close deallocates the cursor.
        /// </summary>
        private bool isServerSideCursor = false;

        /// <summary>
        /// These defaults stay unspecified unless setCursorOptions reads an option keyword; Execute
        /// resolves any remaining unspecified concurrency and scroll values.
        /// </summary>
        public StatementSensitivity sensitivity = StatementSensitivity.SQL_UNKNOWN;
        public StatementConcurrency concurrencyMode = StatementConcurrency.SQL_CONCUR_UNSPECIFIED;
        public StatementScrolloption scrollOptMode = StatementScrolloption.SQL_CURSOR_UNSPECIFIED;
        /// <summary>
        /// -1 until the first Fetch, which increments it on every call; the server-side block fetch
        /// in Fetch always runs while it is -1.
        /// </summary>
        public int arrayCount = -1;

        public static void adotracesub()
        {
            // Skipping one frame leaves the method that called adotracesub at index 0, so the
            // trace shows the caller's signature.
            StackTrace myTrace = new StackTrace(1, true);
            StackFrame currFrame = myTrace.GetFrame(0);
            IXLETEC.adotrace('1', "\t\t\t{0}", currFrame.GetMethod().ToString(), IXLETEC.Session_id);
        }

        public static DbType getDbType(Type t)
        {
            // Matches on the short Type.Name, so namespace is ignored; SByte is widened to Int16,
            // and any other name, such as Byte[] or Guid, yields DbType.Object.
            String typestr = t.Name;
            switch (typestr)
            {
                case "Boolean":
                    {
                        return DbType.Boolean;
                    }
                case "Byte":
                    {
                        return DbType.Byte;
                    }
                case "SByte":
                    {
                        return DbType.Int16;
                    }
                case "Int16":
                    {
                        return DbType.Int16;
                    }
                case "Int32":
                    {
                        return DbType.Int32;
                    }
                case "Int64":
                    {
                        return DbType.Int64;
                    }
                case "UInt16":
                    {
                        return DbType.UInt16;
                    }
                case "UInt32":
                    {
                        return DbType.UInt32;
                    }
                case "UInt64":
                    {
                        return DbType.UInt64;
                    }
                case "Single":
                    {
                        return DbType.Single;
                    }
                case "Double":
                    {
                        return DbType.Double;
                    }
                case "Decimal":
                    {
                        return DbType.Decimal;
                    }
                case "DateTime":
                    {
                        return DbType.DateTime;
                    }
                case "String":
                    {
                        return DbType.String;
                    }
                default:
                    {
                        return DbType.Object;
                    }
            }
        }
        // Retrieve the current SQL text if applicable
        public string SQLText
        {
            get
            {
                // After rewriting this is the provider-specific text, not the text given to the
                // constructor; it is null once Close has disposed the command.
                if (cmd != null)
                    return cmd.CommandText;
                else
                    return null;
            }
        }

		/// <summary>
		/// Checks whether the SQL text is an INSERT, UPDATE or DELETE statement
		/// </summary>
		/// <param name="SQLText">The SQL text element</param>
		/// <returns>True if this is command INSERT/UPDATE/DELETE, false otherwise</returns>
		private bool checkInsertUpdateDelete(string SQLText)
		{
			// we extract first element from the statement text and check it for insert, update, or delete
			int parsePos = 0;
			int len = SQLText.Length;
			// Only the first token is checked, upper-cased so the keyword matches in any case.
			string firstWord = Util.parse(SQLText, ref parsePos, true).ToUpper();
			switch(firstWord)
			{
				case "INSERT":
				case "UPDATE":
                    return true;
				case "DELETE":
                    // Side effect read by Execute for positioned statements, where a DELETE marks
                    // the related cursor row as deleted.
                    isDelete = true;
                    return true;
			}
			return false;
		}

		/// <summary>
		/// Parses a host variable parameter of a call and records its mode
		/// </summary>
		private bool parseParam(Util parser, ref int count, StringBuilder stat, StringBuilder opts, bool isResult)
		{
			// Returns true when a host variable, or a brace-delimited JSON literal, was consumed;
			// it then appends a mode letter to opts and, unless dropped, the marker to stat,
			// opening the list with "(" for the first one and separating later ones with ",".
			// Default token is "?", so each host variable becomes a plain marker.
			bool notIgnore = true;
			string token = "?";
			bool match = false;
			// Collects tokens up to and including the first "}" token, so the whole literal
			// replaces the "?" marker in the call text.
			if (parser.option("{") == true)
			{
				// For json parameter passing
				StringBuilder param = new StringBuilder();
				param.Append("{");
				while (parser.Token != "}")
				{
					param.Append(parser.accept());
				}
				param.Append(parser.accept());
				token = param.ToString();
				match = true;
			}
			else
			{
				match = parser.optionHostVar();
			}
			if (match==true) 
			{
				// Host variable
				if (isResult)
				{
					opts.Append("R");
					return true;
				}
 				// option returns the index of the keyword found: IN/INPUT give I, OUT/OUTPUT give
 				// O, INOUT gives B, CURSOR gives U; with no keyword the default branch treats the
 				// parameter as input.
 				switch(parser.option("IN", "INPUT", "OUT", "OUTPUT", "INOUT", "CURSOR"))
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
					case 5: //  cursor
						// Outside the two Oracle providers a CURSOR parameter gets neither a mode
						// letter nor a marker, so it vanishes from the call; for Oracle,
						// BindParameters later builds a ref cursor output parameter for U.
						if (connection.providerNamespace != "System.Data.OracleClient" && connection.providerNamespace != "Oracle.DataAccess.Client")
                            notIgnore = false; // not supported in other backends
						else
                            opts.Append("U");					
 						break;
					default:
						opts.Append("I");
						break;
				}
				if (notIgnore)
				{
					// count is the caller's running marker count, so the first marker opens the
					// argument list.
					if (count <= 0)
					{
						stat.Append("(");
					}
					else
					{
						stat.Append(",");
					}
					stat.Append(token);
					count++;
				}
				return true;
			}
			return false;
		}
		private string reformatDynamicCall(string str, bool namedParams, string paramPrefix)
		{
			Util parser = Util.InitParser(str);
			StringBuilder stat = new StringBuilder();
			StringBuilder opts = new StringBuilder("/*");

			if (parser.option("{") == false) 
			{
				return str;
			}
			int count = 0;
			// A result host variable before "= CALL" is recorded as mode R and produces "{?=call
			// ".
			if (parseParam(parser, ref count, stat, opts, true))
			{
				parser.accept("=");
				parser.accept("CALL");
				stat.Append("{?=call ");
			}
			else if (parser.option("CALL"))
			{
				stat.Append("{call ");
			}

			// proc_name
			stat.Append(parser.Token);
			// The procedure name token has already been copied to stat from parser.Token before it
			// is consumed here.
			parser.acceptSQLIdent();
			parser.option("(");
			// Counts markers written into the argument list; when it stays 0, no parentheses are
			// emitted, as when ")" or "}" follows the name directly.
			int parmcnt = 0;

			switch(parser.Token)
			{
				case ")":
				case "}":
					break;
				default:
					for (;;)
					{
						if (parseParam(parser, ref parmcnt, stat, opts, false))
						{
							if (parser.option(","))
								continue;
							break;
						}
						// A token that is not a host variable is either a parameter name, when
						// followed by "=" and a host variable, or a literal argument copied into
						// stat as is.
						string	s1 = parser.accept();
						// handle named parameters
						if ((parser.option("=") == true) && 
							(parseParam(parser, ref parmcnt, stat, opts, false) == true))
						{
                            // The [name] group follows the mode letter parseParam just appended,
                            // which is how setParamModes ties the name to that parameter's
                            // position.
                            opts.Append("[");
                            opts.Append(s1);
                            opts.Append("]");
							if (parser.option(","))
								continue;
							break;
						}
						stat.Append(s1);
						if (parser.option(",") == false)
							break;
					}
					break;
			}
			parser.option(")");
			parser.accept("}");
			if (parmcnt > 0) 
			{
				stat.Append(")");
			}
			stat.Append("}");
			// Placing the modes comment before the call lets the later setParamModes step read it
			// as the leading comment.
			opts.Append("*/");

            opts.Append(stat);
            this.statType = StatementType.procedureCall;
			return opts.ToString();
		}
		
		// Replace ODBC parameter markers "?" with "@p???"			 
		private string replaceParamMarkers(string str, bool namedParams, string paramPrefix, SQLDA sqlda)
		{
			// Replaces each unquoted "?" with the prefix and a 1-based number (or the prefix plus
			// "?" without named parameters) and each "{column}" with a marker bound to that
			// column; paramCount ends as the total of both kinds. With prefix "@", "where b = ?
			// and c = {C.ORIGINAL}" becomes "where b = @1 and c = @2", and SQLParams index 1 gets
			// column "C" with the Original row version.
			StringBuilder sb = new StringBuilder();
			StringBuilder paramCol = null;
			char quoteChar = ' ';
			bool inQuotes = false;
			bool inbrace = false;
			bool inComment = false;
			paramCount = 0;
			int i = 0;
			int len = str.Length;

			//skip white space and up to two leading comments
			for (int pass = 0; pass < 2; pass++)
			{
				while (i < len && Char.IsWhiteSpace(str[i])) i++;
				if (i < len - 1 && str[i] == '/' && str[i + 1] == '*')
				{
					for (i++; i < len - 1; i++)
					{
						if (str[i] == '*' && str[i + 1] == '/')
						{
							i += 2;
							break;
						}
					}
				}
			}
			while (i < len && Char.IsWhiteSpace(str[i])) i++;
			// Everything up to here, including the leading comments and the opening "{" of a call
			// escape, is copied verbatim, so characters inside them are never taken as markers;
			// "{?=call p(?,?)}" becomes "{@1=call p(@2,@3)}".
			if (i < len && str[i] == '{') i++;
			//skip white space
			while (i < len && Char.IsWhiteSpace(str[i])) i++;
			// first append any options
			sb.Append(str, 0, i);
			// then replace odbc with db specific params			
			while (i < len)
			{
				char x = str[i++];
				// Skip Stuff in Comments
				if (inComment)
				{
					sb.Append(x);
					// check for close
					if ( x == '*')
					{
						if (i >= len) break;
						x = str[i++];
						sb.Append(x);
						if (x == '/') inComment = false;
					}
					continue;
				}

				// Skip stuff in braces
				if (inbrace)
				{
					// Characters after "{" are gathered into paramCol until "}"; the marker was
					// already written when "{" was seen.
					if (x == '}')
					{
						// end of brace section process the column name
						inbrace = false;
						SQLParam p = new SQLParam();
						p.sqlcolname = paramCol.ToString();
						p.sqlcolversion = DataRowVersion.Current;
						string s = p.sqlcolname;
						s = s.ToUpper();
						// The version suffix is matched case-insensitively and then cut off, 9
						// characters for .ORIGINAL and .PROPOSED and 8 for .CURRENT and .DEFAULT;
						// a name with no suffix keeps the Current version.
						if (s.EndsWith(".ORIGINAL"))
						{
							p.sqlcolversion = DataRowVersion.Original;
							p.sqlcolname = p.sqlcolname.Substring(0,p.sqlcolname.Length - 9);  // strip off '.original'
						}else{
							if (s.EndsWith(".CURRENT"))
							{
								p.sqlcolversion = DataRowVersion.Current;
								p.sqlcolname = p.sqlcolname.Substring(0,p.sqlcolname.Length - 8);  // strip off '.current'
							}else{
								if (s.EndsWith(".DEFAULT"))
								{
									p.sqlcolversion = DataRowVersion.Default;
									p.sqlcolname = p.sqlcolname.Substring(0,p.sqlcolname.Length - 8);  // strip off '.default'
								}else{
									if (s.EndsWith(".PROPOSED"))
									{
										p.sqlcolversion = DataRowVersion.Proposed;
										p.sqlcolname = p.sqlcolname.Substring(0,p.sqlcolname.Length - 9);
									}
								}
							}
						}
						// Inserted at paramCount - 1 so the SQLParam sits at the same position as
						// its marker number; sqln grows when sqld passes it, and when sqln is
						// still larger the last entry is removed so the list keeps its length
						// after the insert.
						sqlda.SQLParams.Insert(paramCount-1,p);
						sqlda.sqld++;
						if (sqlda.sqld > sqlda.sqln)
						{
							sqlda.sqln++;
						}else{
							if (sqlda.sqln > sqlda.sqld)
							{
								// we must have inserted a duplicate item - remove it
								sqlda.SQLParams.RemoveAt(sqlda.SQLParams.Count-1);
							}
						}
					}else{
						// append to colname for processing later
						paramCol.Append(x);
					}
					continue;
				}

				// The same quote character closes a string and the other kind inside it is
				// literal; a doubled quote toggles out and back in, leaving the state unchanged.
				switch (x)
				{
					case '"':
					case '\'':
						// Skip the string
						if (inQuotes)
						{
							if (quoteChar == x)
							{
								inQuotes = false;
							}
						}else{
							inQuotes = true;
							quoteChar = x;
						}
						break;
					case '?':
						// Is it a Host variable?
						if (!inQuotes)
						{
							// we substitute each parameter with a named parameter
							paramCount++;
							// With named parameters the marker is prefix plus number, e.g. "@3"
							// for the third marker; otherwise the prefix is followed by a literal
							// "?".
							sb.Append(paramPrefix);
							if (namedParams)
							{
								sb.Append(paramCount);
							}
							else
							{
								sb.Append(x);
							}
							continue;
						}
						break;
					case '{':
						// Only a "{" outside quotes starts a column reference; inside quotes it is
						// copied like any other character.
						if ((!inQuotes) && (!inbrace))
						{
							paramCount++;
							sb.Append(paramPrefix);
							if (namedParams)
							{
								sb.Append(paramCount);
							}
							else
							{
								sb.Append("?");
							}

							inbrace = true;
							paramCol = new StringBuilder();
							continue;
						}
						break;
				}
				sb.Append(x);
				// The "/" has already been copied, so the following "*" is copied by the comment
				// branch on the next pass.
				if ((!inQuotes) && (x == '/') && (i < len) && (str[i] == '*')) inComment = true;
			}

			// The result feeds setParamModes or setCursorOptions, which expect any option comment
			// to still be at the start of the text.
			return sb.ToString();
		}

		// Extracts the parameter modes from the leading comment of the SQL text
		private string setParamModes(string SQLText, Error errorhandler)
		{
			int pstart;
			int i		=	0;
			int len		=	SQLText.Length;

			while (SQLText[i] == ' ') i++;
			// Is it a comment?
			if (Util.matches(SQLText, i, "/*"))
			{
				i += 2;
                pstart = i;
				while (!Util.matches(SQLText, i, "*/")) i++; // Find end of comment
				paramModes = SQLText.Substring(pstart,i-pstart);
				// parse out the parameter modes
				StringBuilder sb = new StringBuilder();
				
				pstart = 0;

                for (int j = 0; j < paramModes.Length; )
				{
                    char ch = paramModes[j++];
					// pstart counts letters seen so far; paramNames is padded with empty strings
					// to pstart - 1 so the name lands at the index of the letter just before it.
					if (ch == '[') 
                    {
					    // named parameters  
					    StringBuilder paramName;
                        paramName = new StringBuilder();
					    ch = paramModes[j++];
					    do
					    {   
						    paramName.Append(ch);
                            ch = paramModes[j++];
					    } while (ch != ']');
					    // support passing actual parameter names
					    if (paramNames == null)
						    paramNames = new System.Collections.ArrayList();
					    while (paramNames.Count < pstart - 1) paramNames.Add("");
					    // The name is stored exactly as written between the brackets.
					    paramNames.Add(paramName.ToString());
				    }
					else
					{
						sb.Append(ch);
						pstart++;       // increment parameter count
					}
				}
				// paramModes now holds only mode letters, one per parameter, which BindParameters
				// and CorrectVarIndex index by position.
				paramModes = sb.ToString();

				i += 2;
				return SQLText.Substring(i);
			}
			return SQLText;
		}
		
		// This is a kludge to support TSQL param symantics - particularily for the return values
		// of TSQL procedures - we need to skip the BOTH and RETURN parameters, but keep the IN paramaters
		// so we can set the parameter in the correct position in the RPC call
		/// <summary>
		/// Maps a host variable index to the parameter position of a procedure call
		/// </summary>
		/// <param name="sqlvar_index"></param>
		/// <returns>The parameter position, or -1 if none matches</returns>
		public short CorrectVarIndex(short sqlvar_index)
		{
			// Only a procedure call with parameter modes, or a static procedure cursor, is
			// remapped; every other statement returns the index unchanged.
			if ((statType != StatementType.staticProcedureCursor) && ((paramModes == null) || (statType != StatementType.procedureCall)))
				return sqlvar_index;      

			int i = 0;
			// Input and cursor entries are skipped, so the n-th remaining entry is returned; with
			// modes "RIO", index 0 maps to 0, index 1 to 2, and index 2 to -1.
			for (short j = 0; j < paramModes.Length; j++)
			{
				char c = paramModes[j];
				switch(c)
				{
					case 'C' : // cursor
					case 'I' : // input
						break;
					default:
						if (i == sqlvar_index)
						{
							return j;
						}
						i++;
						break;
				}
			}
			return -1;
		}

		// Turns an ODBC call into a SQL Server EXECUTE statement
		private string reformatMSSQLProcedureCall(string SQLText)
		{
			// Builds "EXECUTE proc args" by dropping braces, parentheses and CALL and adding
			// OUTPUT to output markers; with modes "RIO", "{@1=call p(@2,@3)}" becomes roughly
			// "EXECUTE @1 = p @2 , @3 OUTPUT". A space is appended before every token, including
			// the skipped ones, and an empty token from Util.parse ends the loop.
			string token = null;
			StringBuilder execText = new StringBuilder("EXECUTE");
			int parsePos = 0;
			int paramIndex = 0;
			int len = SQLText.Length;
			bool haveToken = false;
			while (true)
			{
				if (!haveToken)
					token = Util.parse(SQLText, ref parsePos, false);
				haveToken = false;
				if (token == "")
					break;
				execText.Append(" ");
				switch (token.ToUpper())
				{
					case "{":
					case "}":
					case "(":
					case ")":
					case "CALL":
						continue;
				}
				// paramIndex counts "@" tokens in order, so it lines up with paramModes and
				// paramNames.
				if (token.StartsWith("@"))
				{
					// pass the actual parameter name if one was given
					if (paramNames != null && paramIndex < paramNames.Count && paramNames[paramIndex] != null && ((string)paramNames[paramIndex]).Length > 0)
					{
						execText.Append(paramNames[paramIndex]);
						execText.Append("=");
					}
					execText.Append(token);
					// Peeks at the token after the marker: a following "=" means the marker
					// receives a return value and gets no OUTPUT keyword; haveToken makes the loop
					// process the peeked token next.
					token = Util.parse(SQLText, ref parsePos, true);
					if (token != "=")
					{
						char mode = paramModes[paramIndex];
						if (mode == 'B' || mode == 'O')
							execText.Append(" OUTPUT");
					}
					haveToken = true;
					paramIndex++;
				}
				else
				{
					execText.Append(token);
				}
			}
			return execText.ToString();
		}

		// Returns the procedure name of a call and switches the command to a stored procedure
		private string reformatMSSQLProcedureCall2(string SQLText)
		{
			// Scans tokens until CALL and returns the next one, the procedure name, after
			// switching the command to StoredProcedure; returns "" when no CALL occurs.
			string token = null;
			int parsePos = 0;
			do
			{
				token = Util.parse(SQLText, ref parsePos, false);
				if (token == "")
					return "";
			} while (token.ToUpper() != "CALL");
			token = Util.parse(SQLText, ref parsePos, true);
			cmd.CommandType = CommandType.StoredProcedure;
			return token;
		}

		// Turns an ODBC call into an Oracle procedure call, or a select from dual for functions
		private string reformatOracleProcedureCall(string SQLText)
		{
			// Rewrites an ODBC call for Oracle: without a leading result it stays a call
			// statement, and with one it becomes a select, so "{:1=call p(:2,:3)}" gives roughly
			// "select p (:2 , :3) from dual". The code expects each marker as a ":" token followed
			// by its name token.
			string token = null;
			StringBuilder callText = new StringBuilder();
			int parsePos = 0;
			int len = SQLText.Length;
			bool afterCall = false;
			bool firstParam = true;
			bool isFunction = false;
			while (true)
			{
				token = Util.parse(SQLText, ref parsePos, true);
				if (token == "")
					break;
				callText.Append(" ");
				switch (token.ToUpper())
				{
					case "{":
					case "}":
					case "(":
					case ")":
						continue;
					case "=":
						if (afterCall)
							callText.Append(token);
						continue;
					case "CALL":
						afterCall = true;
						if (isFunction)
							callText.Append("select");
						else
							callText.Append(token);
						continue;
					// A marker before CALL is the function result: it only sets isFunction and,
					// with its name token, is left out of the text.
					case ":":
						if (afterCall)
						{
							if (firstParam)
								callText.Append("(");
							callText.Append(token);
							firstParam = false;
						}
						else
						{
							// a result before the call - this is a function
							isFunction = true;
						}
						token = Util.parse(SQLText, ref parsePos, true);
						if (afterCall)
							callText.Append(token);
						continue;
					default:
						callText.Append(token);
						continue;
				}
			}
			// A call with no markers still gets "()", so the text always ends in a closed argument
			// list.
			if (firstParam)
				callText.Append("(");
			callText.Append(")");
			if (isFunction)
				callText.Append(" from dual");
			return callText.ToString();
		}

		// Processes the cursor options comment at the start of the SQL text
		private string setCursorOptions(string SQLText, Error errorHandler)
		{
			int pos = 0;
			int len = SQLText.Length;
			while (SQLText[pos] == ' ') pos++;
			if (Util.matches(SQLText, pos, "/*"))
			{
				string token;
				// This exact upper-case prefix is the only form that marks a positioned statement.
				if (Util.matches(SQLText, pos, "/*WHERE_CURRENT_OF "))
				{
					// positioned update or delete
					statType = StatementType.positionedUpdate;
					pos += 19;
					token = Util.parse(SQLText, ref pos, true);
					cursorName = token;
					token = Util.parse(SQLText, ref pos, true);
					// The section number, together with progID and objectID, identifies the
					// cursor's own Statement on the connection; a non-numeric token throws and is
					// reported by the constructor's catch.
					int relatedSection = int.Parse(token);
					relatedStatement = connection.FindStatement(progID, objectID, relatedSection);
					// The cursor must exist and be open, since every later step reads its current
					// row.
					if (relatedStatement == null || !relatedStatement.HasData())
					{
						errorHandler.setSQLError(-19508, "42000", "IDS_SQL_MSG_E508");
						return "";
					}
					// A read-only cursor read through a DataReader has no DataSet row to position
					// on.
					if (relatedStatement.concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY && relatedStatement.StatementDataSet == null)
					{
						errorHandler.setSQLError(-16929, "34000", "IDS_SQL_MSG_S16929");
						return "";
					}
					if (relatedStatement.CurrentRow < 0 || relatedStatement.CurrentRow >= relatedStatement.StatementDataSet.Tables[0].Rows.Count)
					{
						errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
						return "";
					}
					while (pos < SQLText.Length && !Util.matches(SQLText, pos, "*/")) pos++;

					// The pessimistic path turns the statement into an sp_cursor call on the
					// server-side cursor instead of SQL with a key condition.
					if (IXLETEC.Use_Pessimistic)
					{
						// server side cursor - use sp_cursor
						int cursorHandle = connection.GetCursor(cursorName, progID);
						string command;
						pos += 2;
						token = Util.parse(SQLText, ref pos, true);
						// "UPDATE T SET A = @1, B = @2 WHERE CURRENT OF C" becomes "EXEC sp_cursor
						// h, 33, n, N'T' ,@A=@1 ,@B=@2", where h is the cursor handle and n is
						// IXLETEC.FetchCount; column names alternate with values and WHERE ends
						// the list. The keyword is matched only in upper case.
						if (token == "UPDATE")
						{
							token = Util.parse(SQLText, ref pos, true);
							string tableName = token;
							token = Util.parse(SQLText, ref pos, true);   // SET
							token = Util.parse(SQLText, ref pos, true);
							string paramName = "@" + token;
							token = Util.parse(SQLText, ref pos, true);   // =
							token = Util.parse(SQLText, ref pos, false);
							command = "EXEC sp_cursor " + cursorHandle + ", 33, " + IXLETEC.FetchCount + ", N'" + tableName + "'";
							command = command + " ," + paramName + "=" + token;
							bool isName = true;
							while (pos < SQLText.Length)
							{
								token = Util.parse(SQLText, ref pos, true);
								switch (token)
								{
									case "WHERE":
									case "where":
										pos = SQLText.Length + 1;
										continue;
									case ",":
										command += " ,";
										continue;
									case "=":
										command += "=";
										continue;
								}
								if (isName)
								{
									paramName = "@" + token;
									command += paramName;
									isName = false;
								}
								else
								{
									command += token;
									isName = true;
								}
							}
						}
						else
						{
							// DELETE FROM table
							token = Util.parse(SQLText, ref pos, true);
							// Any other statement is treated as DELETE: the token after DELETE,
							// normally FROM, is skipped and the next one is the table name.
							token = Util.parse(SQLText, ref pos, true);
							string tableName = token;
							command = "EXEC sp_cursor " + cursorHandle + ", 34, " + IXLETEC.FetchCount + ", N'" + tableName + "'";
						}
						return command;
					}

					// The non-pessimistic path keeps the statement up to "WHERE " and replaces
					// "CURRENT OF cursor" with a condition on the cursor's current row.
					pos += 2;
					// find the WHERE CURRENT OF clause
					bool found = false;
					int searchPos = pos;
					int wherePos = 0;
					string upperText = SQLText.ToUpper();
					while (!found)
					{
						// Searches the upper-cased copy, whose positions match the original; a
						// WHERE not followed by CURRENT OF, such as one in a subquery, restarts
						// the search one character further.
						searchPos = upperText.IndexOf("WHERE", searchPos);
						wherePos = searchPos;
						searchPos += 6;
						token = Util.parse(upperText, ref searchPos, true);
						if (token != "CURRENT")
						{
							searchPos = wherePos + 1;
						}
						else
						{
							token = Util.parse(upperText, ref searchPos, true);
							if (token == "OF")
								found = true;
							else
								searchPos = wherePos + 1;
						}
					}
					// wherePos + 6 keeps "WHERE" and the character after it, so the key condition
					// follows directly.
					SQLText = SQLText.Substring(pos, wherePos + 6 - pos);
					// Empty parameters fill the statement's own marker positions so the key
					// parameters start at index paramCount; for positioned updates BindParameters
					// replaces these positions without clearing the collection, so the key
					// parameters survive.
					for (int i = 0; i < paramCount; i++)
					{
						cmd.Parameters.Add(cmd.CreateParameter());
					}

					// replace the cursor reference with a condition on the current row
					int keyCount = 0;
					StringBuilder whereClause = new StringBuilder();
					DataTable keyTable = relatedStatement.StatementDataSet.Tables[0];
					string marker;
					IDbDataParameter keyParam;
					// Without a primary key every column except object-typed ones is compared;
					// marker numbers continue after the statement's own, so with paramCount 2 the
					// first key marker is "@3".
					if (keyTable.PrimaryKey.Length == 0)
					{
						// no primary key - compare every column
						foreach (DataColumn column in keyTable.Columns)
						{
							if (column.DataType == typeof(object))
								continue;
							if (keyCount > 0)
								whereClause.Append(" and ");
							// A nullable column gets "(A = @3 or (A is null and @4 is null))" with
							// both parameters set to the same row value, so a null in the row
							// still matches.
							if (column.AllowDBNull)
							{
								marker = connection.NamedParams ? connection.ParamPrefix + (paramCount + keyCount + 1) : "?";
								whereClause.Append("(" + column.ColumnName + " = " + marker);
								keyParam = cmd.CreateParameter();
								keyParam.Direction = ParameterDirection.Input;
								keyParam.ParameterName = connection.NamedParams ? marker : "";
								keyParam.Value = keyTable.Rows[relatedStatement.CurrentRow][column.Ordinal];
								// Reuses an existing slot at that position, otherwise appends,
								// keeping parameter order equal to marker order.
								if (paramCount + keyCount >= cmd.Parameters.Count)
									cmd.Parameters.Add(keyParam);
								else
									cmd.Parameters[paramCount + keyCount] = keyParam;
								keyCount++;

								marker = connection.NamedParams ? connection.ParamPrefix + (paramCount + keyCount + 1) : "?";
								whereClause.Append(" or (" + column.ColumnName + " is null and " + marker + " is null))");
								keyParam = cmd.CreateParameter();
								keyParam.Direction = ParameterDirection.Input;
								keyParam.ParameterName = connection.NamedParams ? marker : "";
								keyParam.Value = keyTable.Rows[relatedStatement.CurrentRow][column.Ordinal];
								if (paramCount + keyCount >= cmd.Parameters.Count)
									cmd.Parameters.Add(keyParam);
								else
									cmd.Parameters[paramCount + keyCount] = keyParam;
								keyCount++;
							}
							else
							{
								marker = connection.NamedParams ? connection.ParamPrefix + (paramCount + keyCount + 1) : "?";
								whereClause.Append(column.ColumnName + " = " + marker);
								keyParam = cmd.CreateParameter();
								keyParam.Direction = ParameterDirection.Input;
								keyParam.ParameterName = connection.NamedParams ? marker : "";
								keyParam.Value = keyTable.Rows[relatedStatement.CurrentRow][column.Ordinal];
								if (paramCount + keyCount >= cmd.Parameters.Count)
									cmd.Parameters.Add(keyParam);
								else
									cmd.Parameters[paramCount + keyCount] = keyParam;
								keyCount++;
							}
						}
					}
					else
					{
						// With a primary key only the key columns are compared, joined with "and".
						foreach (DataColumn column in keyTable.PrimaryKey)
						{
							if (keyCount > 0)
								whereClause.Append(" and ");
							marker = connection.NamedParams ? connection.ParamPrefix + (paramCount + keyCount + 1) : "?";
							whereClause.Append(column.ColumnName + " = " + marker);
							keyParam = cmd.CreateParameter();
							keyParam.Direction = ParameterDirection.Input;
							keyParam.ParameterName = connection.NamedParams ? marker : "";
							keyParam.Value = keyTable.Rows[relatedStatement.CurrentRow][column.Ordinal];
							if (paramCount + keyCount >= cmd.Parameters.Count)
								cmd.Parameters.Add(keyParam);
							else
								cmd.Parameters[paramCount + keyCount] = keyParam;
							keyCount++;
						}
					}
					// With paramCount 1 and key column B, "UPDATE T SET A = @1 WHERE CURRENT OF C"
					// ends as "UPDATE T SET A = @1 WHERE B = @2". The key values are copied from
					// the cursor's current row when this text is built, not when Execute runs.
					SQLText = SQLText + whereClause;
					return SQLText;
				}

				// cursor name and options
				pos += 3;
				cursorName = Util.extractString(SQLText, ref pos);
				while (SQLText[pos] == ' ') pos++;
				while (pos < len && !Util.matches(SQLText, pos, "*/"))
				{
					token = Util.parse(SQLText, ref pos, true);
					// Keywords are case-insensitive and unknown ones are ignored; a later keyword
					// of the same kind overrides an earlier one, and FASTFORWARD is accepted with
					// no effect.
					switch (token.ToUpper())
					{
						case "METHOD":
						case "CLASS":
						case "INSTANCE":
							isObjectCursor = true;
							break;
						case "SENSITIVE":
							sensitivity = StatementSensitivity.SQL_SENSITIVE;
							break;
						case "INSENSITIVE":
							sensitivity = StatementSensitivity.SQL_INSENSITIVE;
							break;
						case "SCROLL":
							scrollOptMode = StatementScrolloption.SQL_CURSOR_SCROLL;
							break;
						case "HOLD":
							isHold = true;
							break;
						case "READONLY":
							concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
							break;
						case "LOCK":
							concurrencyMode = StatementConcurrency.SQL_CONCUR_LOCK;
							break;
						case "OPTCC":
							concurrencyMode = StatementConcurrency.SQL_CONCUR_ROWVER;
							break;
						case "OPTCCVAL":
						case "OPTIMISTIC":
							concurrencyMode = StatementConcurrency.SQL_CONCUR_VALUES;
							break;
						case "FORWARD":
							scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
							break;
						case "KEYSET":
							scrollOptMode = StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN;
							break;
						case "DYNAMIC":
							scrollOptMode = StatementScrolloption.SQL_CURSOR_DYNAMIC;
							break;
						case "STATIC":
							scrollOptMode = StatementScrolloption.SQL_CURSOR_STATIC;
							break;
						case "FASTFORWARD":
							break;
					}
					while (pos < len && SQLText[pos] == ' ') pos++;
				}
				pos += 2;
			}
			while (pos < len && SQLText[pos] == ' ') pos++;
			// When only spaces follow the comment, the statement text is empty.
			if (pos >= len)
				return "";
			return SQLText.Substring(pos);
		}

		/// <summary>
		/// Builds the command and rewrites SQLText in a fixed order: call escape, markers, then the
		/// mode or cursor-option comment, then the SqlClient or Oracle reformat step. Exceptions
		/// never leave the constructor; they go to errorHandler, so callers must check its SQLCode
		/// before using the statement.
		/// </summary>
		public Statement(StatementType sType, Connection conn, IDbTransaction trans, string SQLText, int timeout, string progID, int objectID, int section, SQLDA sqlda, Error errorHandler)
		{
			statType = sType;
			this.progID = progID;
			this.objectID = objectID;
			this.section = section;
			connection = conn;
			try
			{
				try
				{
					// Any parse failure in the call escape is recorded as IM097 and then rethrown
					// to the outer catch, which also hands it to ProcessException.
					SQLText = reformatDynamicCall(SQLText, conn.NamedParams, conn.ParamPrefix);
				}
				catch (Exception ex)
				{
					// Records the parser's message with SQLSTATE IM097 before the rethrow.
					errorHandler.setSQLError(-1, "IM097", ex.Message);
					throw;
				}
				// Must run before setParamModes and setCursorOptions, because it numbers the
				// markers and sets paramCount, which the positioned-update rewrite uses.
				SQLText = replaceParamMarkers(SQLText, conn.NamedParams, conn.ParamPrefix, sqlda);
				cmd = conn.DbConnection.CreateCommand();
				cmd.Transaction = trans;
				cmd.CommandType = CommandType.Text;
				if (statType == StatementType.procedureCall)
				{
					SQLText = setParamModes(SQLText, errorHandler);
				}
				else if (SQLText.Length > 0)
				{
					SQLText = setCursorOptions(SQLText, errorHandler);
					// A comment still leading after the cursor options is a modes comment, so the
					// cursor selects from a procedure call and becomes a staticProcedureCursor.
					if (SQLText.StartsWith("/*"))
					{
						SQLText = setParamModes(SQLText, errorHandler);
						statType = StatementType.staticProcedureCursor;
					}
				}
				// After a positioned-statement error, the command is left without CommandText.
				if (errorHandler.SQLCode < 0)
					return;
				if (SQLText.Length > 0)
					isInsertUpdateDelete = checkInsertUpdateDelete(SQLText);

				isServerSideCursor = false;
				// SqlClient static cursors are wrapped in a server-side cursor when pessimistic
				// mode is on and the cursor has a name, and otherwise have any FOR UPDATE clause
				// removed.
				if (statType == StatementType.staticCursor && conn.providerNamespace == "System.Data.SqlClient")
				{
					if (IXLETEC.Use_Pessimistic && cursorName != null)
					{
						SQLText = reformatMSSQLServerSideCursor(cursorName, SQLText);
						isServerSideCursor = true;
					}
					else
					{
						SQLText = reformatMSSQLServerForUpdate(SQLText);
					}
				}
				if ((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
					&& conn.providerNamespace == "System.Data.SqlClient")
				{
					SQLText = reformatMSSQLProcedureCall(SQLText);
				}
				if ((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
					&& (conn.providerNamespace == "System.Data.OracleClient" || conn.providerNamespace == "Oracle.DataAccess.Client"))
				{
					SQLText = reformatOracleProcedureCall(SQLText);
				}
				// A dynamic cursor's command text is not set here.
				if (statType != StatementType.dynamicCursor)
					cmd.CommandText = SQLText;
				// -1 leaves the provider's default timeout.
				if (timeout != -1)
					cmd.CommandTimeout = timeout;
			}
			catch (Exception e)
			{
				// Any failure during setup ends here and is reported only through errorHandler.
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// Replaces the command with a fresh one on the connection's current transaction, keeping
		/// the old timeout, then resets the per-text state and runs the same rewriting pipeline as
		/// the constructor, without the server-side cursor handling.
		/// </summary>
		public void SetDynamicSQLText(string SQLText, SQLDA sqlda, Error errorHandler)
		{
			try
			{
				int timeout = cmd.CommandTimeout;
				cmd.Dispose();
				cmd = connection.DbConnection.CreateCommand();
				cmd.Transaction = connection.DbTransaction;
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = timeout;
				// statType starts as dynamicSQL; reformatDynamicCall or a leading modes comment
				// can change it to procedureCall or staticProcedureCursor.
				statType = StatementType.dynamicSQL;
				paramModes = null;
				paramNames = null;
				useSQLServerScalar = false;
				useOracleScalar = false;
				isDelete = false;
				try
				{
					SQLText = reformatDynamicCall(SQLText, connection.NamedParams, connection.ParamPrefix);
				}
				catch (Exception ex)
				{
					errorHandler.setSQLError(-1, "IM097", ex.Message);
					throw;
				}
				SQLText = replaceParamMarkers(SQLText, connection.NamedParams, connection.ParamPrefix, sqlda);
				if (statType == StatementType.procedureCall)
				{
					SQLText = setParamModes(SQLText, errorHandler);
				}
				else if (SQLText.Length > 0)
				{
					SQLText = setCursorOptions(SQLText, errorHandler);
					if (SQLText.StartsWith("/*"))
					{
						SQLText = setParamModes(SQLText, errorHandler);
						statType = StatementType.staticProcedureCursor;
					}
				}
				if (errorHandler.SQLCode < 0)
					return;
				if (SQLText.Length > 0)
					isInsertUpdateDelete = checkInsertUpdateDelete(SQLText);
				if ((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
					&& connection.providerNamespace == "System.Data.SqlClient")
				{
					SQLText = reformatMSSQLProcedureCall(SQLText);
				}
				if ((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
					&& (connection.providerNamespace == "System.Data.OracleClient" || connection.providerNamespace == "Oracle.DataAccess.Client"))
				{
					SQLText = reformatOracleProcedureCall(SQLText);
				}
				cmd.CommandText = SQLText;
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// Only the option fields and the cursor name are taken from the text; the SQL returned by
		/// setCursorOptions is discarded.
		/// </summary>
		public void SetDynamicCursorOptions(string SQLText, Error errorHandler)
		{
			statType = StatementType.dynamicCursor;
			setCursorOptions(SQLText, errorHandler);
		}

		/// <summary>
		/// Reads and sets the transaction of the current command; with no command, reading gives
		/// null and setting does nothing.
		/// </summary>
		public IDbTransaction Transaction
		{
			get
			{
				if (cmd == null)
					return null;
				return cmd.Transaction;
			}
			set
			{
				if (cmd != null)
					cmd.Transaction = value;
			}
		}

		/// <summary>
		/// Names the parameter prefix plus (i + 1), matching the 1-based numbers
		/// replaceParamMarkers wrote. A plain host variable supplies type, value, precision, scale
		/// and size; a column-bound one sets SourceColumn and SourceVersion so the value comes from
		/// a DataRow.
		/// </summary>
		private void fillParam(IDbDataParameter p, SQLParam hv, bool namedParams, string paramPrefix, int i, long session_id)
		{
			p.ParameterName = namedParams ? paramPrefix + (i + 1) : "";
			IXLETEC.adotrace('4', "\t\t\tfillParam " + p.ParameterName, session_id);
			// A null column name means an ordinary host variable whose value is taken from the
			// SQLParam itself.
			if (hv.sqlcolname == null)
			{
				p.DbType = hv.sqltype;
				p.Value = hv.sqlnull ? Convert.DBNull : hv.sqldata;
				p.Precision = hv.sqlprec;
				p.Scale = hv.sqlscale;
				p.Size = hv.sqllen;
				if (hv.sqlnull)
				{
					IXLETEC.adotrace('4', " = NULL", session_id);
					return;
				}
				try
				{
					if (p.Value == null)
						IXLETEC.adotrace('4', " = null ", session_id);
					else
						IXLETEC.adotrace('4', " = " + p.Value.ToString(), session_id);
				}
				catch
				{
					IXLETEC.adotrace('4', " = *** Invalid value *** ", session_id);
				}
			}
			else
			{
				// bound to a column of the binding table
				p.SourceColumn = hv.sqlcolname;
				p.SourceVersion = hv.sqlcolversion;
				// Without a binding table only the source column and version are set, and size and
				// type stay at the provider's defaults.
				if (bindingTable != null)
				{
					DataColumn column = bindingTable.Columns[p.SourceColumn];
					if (column.MaxLength > 0)
						p.Size = column.MaxLength;
					p.DbType = getDbType(column.DataType);
					IXLETEC.adotrace('4', ", Col Name = " + p.SourceColumn, session_id);
				}
			}
		}

		/// <summary>
		/// Creates one parameter per marker, in marker order. Without mode letters every marker is
		/// an input taken from the next SQLParam; with them, I, O, B and R set the direction and
		/// each consumes one SQLParam, while U consumes none.
		/// </summary>
		public void BindParameters(SQLDA sqlda, bool namedParams, string paramPrefix, Error errorHandler, long session_id)
		{
			IXLETEC.adotrace('4', "\t\t\tBindParameters", session_id);
			// Nothing to bind when there is no descriptor and the text has no markers.
			if (sqlda == null && paramCount == 0)
				return;

			// These statement types rebuild their parameter list each time; the others replace
			// entries by index, keeping the key parameters added for positioned updates.
			switch (statType)
			{
				case StatementType.procedureCall:
				case StatementType.dynamicSQL:
				case StatementType.dynamicCursor:
					cmd.Parameters.Clear();
					break;
			}
			// hvIndex is the next SQLParam to use and can lag behind i, because U parameters take
			// no host variable.
			int hvIndex = 0;
			for (int i = 0; i < paramCount; i++)
			{
				IDbDataParameter param = null;
				if (paramModes == null || hvIndex >= paramModes.Length)
				{
					param = cmd.CreateParameter();
					param.Direction = ParameterDirection.Input;
					fillParam(param, (SQLParam)sqlda.SQLParams[hvIndex], namedParams, paramPrefix, i, session_id);
					hvIndex++;
				}
				else
				{
					switch (paramModes[i])
					{
						case 'I':
							param = cmd.CreateParameter();
							param.Direction = ParameterDirection.Input;
							fillParam(param, (SQLParam)sqlda.SQLParams[hvIndex], namedParams, paramPrefix, i, session_id);
							hvIndex++;
							break;
						case 'O':
							param = cmd.CreateParameter();
							param.Direction = ParameterDirection.Output;
							fillParam(param, (SQLParam)sqlda.SQLParams[hvIndex], namedParams, paramPrefix, i, session_id);
							hvIndex++;
							break;
						case 'B':
							param = cmd.CreateParameter();
							param.Direction = ParameterDirection.InputOutput;
							fillParam(param, (SQLParam)sqlda.SQLParams[hvIndex], namedParams, paramPrefix, i, session_id);
							hvIndex++;
							break;
						case 'R':
							param = cmd.CreateParameter();
							param.Direction = ParameterDirection.ReturnValue;
							fillParam(param, (SQLParam)sqlda.SQLParams[hvIndex], namedParams, paramPrefix, i, session_id);
							hvIndex++;
							// A SQL Server return value is wrapped as "begin declare @1 type;
							// <EXECUTE text> select @1 end", so ExecuteScalar returns it; e.g. a
							// String of size 10 declares "varchar(10)". Other DbTypes get no type
							// in the declare, and "continue" keeps the parameter out of
							// cmd.Parameters.
							if ((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
								&& connection.providerNamespace == "System.Data.SqlClient")
							{
								// wrap the call so the return value is selected as a scalar
								StringBuilder prefix = new StringBuilder("begin \ndeclare ");
								prefix.Append(param.ParameterName);
								prefix.Append("\n");
								StringBuilder suffix = new StringBuilder("\n select ");
								suffix.Append(param.ParameterName);
								suffix.Append("\n end");
								switch (param.DbType)
								{
									case DbType.String:
										prefix.Append(" varchar(");
										prefix.Append(param.Size);
										prefix.Append("); ");
										break;
									case DbType.Decimal:
										prefix.Append(" decimal(");
										prefix.Append(param.Precision);
										prefix.Append(", ");
										prefix.Append(param.Scale);
										prefix.Append(");");
										break;
									case DbType.Byte:
										prefix.Append(" tinyint;");
										break;
									case DbType.Int16:
										prefix.Append(" smallint;");
										break;
									case DbType.Int32:
										prefix.Append(" int;");
										break;
									case DbType.Int64:
										prefix.Append(" bigint;");
										break;
									case DbType.Single:
										prefix.Append(" real;");
										break;
									case DbType.Double:
										prefix.Append(" float;");
										break;
									case DbType.Date:
									case DbType.DateTime:
									case DbType.Time:
										prefix.Append(" datetime;");
										break;
								}
								// The wrapping is applied only once, so binding again does not
								// nest the text.
								if (!useSQLServerScalar)
									cmd.CommandText = prefix.ToString() + cmd.CommandText + suffix.ToString();
								IXLETEC.adotrace('4', "\t\t\t" + cmd.CommandText, session_id);
								useSQLServerScalar = true;
								resultParam = param;
								continue;
							}
							// For Oracle the function call is already a select from dual, so only
							// the result parameter is kept aside for ExecuteScalar.
							if ((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
								&& (connection.providerNamespace == "System.Data.OracleClient" || connection.providerNamespace == "Oracle.DataAccess.Client"))
							{
								useOracleScalar = true;
								resultParam = param;
								continue;
							}
							break;
						// Cursor parameters are only bound for Oracle providers; elsewhere the
						// position is skipped and no parameter is added.
						case 'U':
							// cursor parameter - only supported with Oracle
							if (!((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor || statType == StatementType.dynamicCursor)
								&& (connection.providerNamespace == "System.Data.OracleClient" || connection.providerNamespace == "Oracle.DataAccess.Client")))
							{
								continue;
							}
							param = cmd.CreateParameter();
							param.ParameterName = namedParams ? paramPrefix + (i + 1) : "";
							IXLETEC.adotrace('4', "\t\t\t" + param.ParameterName, session_id);
							param.Value = DBNull.Value;
							param.Direction = ParameterDirection.Output;
							// The provider-specific type is set by reflection, by property and
							// enum name, so this code needs no reference to either Oracle
							// assembly.
							Type paramType = param.GetType();
							PropertyInfo typeProperty;
							if (connection.providerNamespace == "System.Data.OracleClient")
							{
								typeProperty = paramType.GetProperty("OracleType");
								typeProperty.SetValue(param, Enum.Parse(typeProperty.PropertyType, "Cursor"), null);
							}
							if (connection.providerNamespace == "Oracle.DataAccess.Client")
							{
								typeProperty = paramType.GetProperty("OracleDbType");
								typeProperty.SetValue(param, Enum.Parse(typeProperty.PropertyType, "RefCursor"), null);
							}
							break;
					}
				}
				// Appends when position i is new and replaces the existing parameter otherwise.
				if (i >= cmd.Parameters.Count)
					cmd.Parameters.Add(param);
				else
					cmd.Parameters[i] = param;
			}
		}

		/// <summary>
		/// Prepares the command and resets the usage counters; errors go to errorHandler.
		/// </summary>
		public void Prepare(Error errorHandler, long session_id)
		{
			try
			{
				IXLETEC.adotrace('4', "\t\t\tPrepare", session_id);
				cmd.Prepare();
				useCount = 0;
				totalRowCount = 0;
				zeroRowCount = 0;
				minCount = 0;
				minRowCount = 0;
				maxCount = 0;
				maxRowCount = 0;
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// Resolves concurrency and scroll, with the statement's own options first, then the
		/// arguments, then defaults. With no options and unspecified arguments the cursor becomes
		/// read-only forward-only and is read through a DataReader; any other combination fills a
		/// DataSet, and CurrentRow starts at -1 before the first fetch.
		/// </summary>
		public void Execute(StatementConcurrency concurr, StatementScrolloption scroll, Error errorHandler, long session_id)
		{
			IXLETEC.adotrace('4', "\t\t\tExecute", session_id);
			// Options from the cursor comment win; otherwise the caller's value is used, and if
			// that is also unspecified the cursor is read-only.
			if (concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
				concurrencyMode = concurr;
			if (concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
				concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
			// Pessimistic mode always uses the caller's scroll value; otherwise DefCursor_RO
			// forces forward-only.
			if (scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
			{
				if (IXLETEC.Use_Pessimistic)
					scrollOptMode = scroll;
				else if (IXLETEC.DefCursor_RO)
					scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
				else
					scrollOptMode = scroll;
			}
			if (scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
				scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;

			// Traces cursor details only for named cursors; every other statement type traces its
			// SQL text.
			switch (statType)
			{
				case StatementType.staticCursor:
				case StatementType.dynamicCursor:
				case StatementType.singleton:
					if (cursorName != null)
					{
						IXLETEC.adotrace('1', "\t--CURSOR_NAME=" + cursorName + "\n\t--SENSITIVITY=" + sensitivity, session_id);
						IXLETEC.adotrace('1', "\t--CONCURRENCY=" + concurrencyMode + "\n\t--CURSOR_TYPE=" + scrollOptMode, session_id);
						IXLETEC.adotrace('1', "\t--SQL=<" + SQLText + ">", session_id);
					}
					break;
				default:
					IXLETEC.adotrace('1', "\t*EXECUTE\n\tSQL=<" + SQLText + ">\n", session_id);
					break;
			}

			try
			{
				switch (statType)
				{
					case StatementType.dynamicCursor:
						IXLETEC.adotrace('4', "\t\t\t\tDynamic Cursor", session_id);
						// A dynamic cursor uses the same reader-or-DataSet choice as a static one,
						// but never a server-side cursor.
						if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY && scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY)
						{
							IXLETEC.adotrace('4', ", ReadOnly/ForwardOnly", session_id);
							IXLETEC.adotrace('4', "\t\t\t\tcmd.ExecuteDataReader", session_id);
							DataReader = cmd.ExecuteReader(CommandBehavior.Default);
						}
						else
						{
							StatementDataSet = new DataSet();
							IXLETEC.adotrace('4', ",NOT ReadOnly/ForwardOnly", session_id);
							IXLETEC.adotrace('4', "\t\t\t\tDataAdapter.CreateInstance", session_id);
							DataAdapter = connection.CreateDataAdaptor();
							DataAdapter.SelectCommand = cmd;
							// Turning constraints off lets Fill load rows that would break the
							// schema loaded by FillSchema without throwing.
							StatementDataSet.EnforceConstraints = false;
							IXLETEC.adotrace('4', "\t\t\t\tDataAdapter.FillSchema(DataSet)", session_id);
							// FillSchema first supplies the PrimaryKey and column MaxLength that
							// positioned updates and GetIndicator rely on.
							DataAdapter.FillSchema(StatementDataSet, SchemaType.Source);
							IXLETEC.adotrace('4', "\t\t\t\tDataAdapter.Fill(DataSet)", session_id);
							DataAdapter.Fill(StatementDataSet);
							CurrentRow = -1;
							try
							{
								// Sized to the loaded rows; with no table the allocation fails
								// silently and rowDeleted stays as before.
								rowDeleted = new bool[StatementDataSet.Tables[0].Rows.Count];
							}
							catch
							{
							}
						}
						break;
					case StatementType.staticCursor:
					case StatementType.staticProcedureCursor:
						IXLETEC.adotrace('4', "\t\t\t\tStatic (Procedure) Cursor", session_id);
						if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY && scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY)
						{
							IXLETEC.adotrace('4', "\t\t\t\t\tReadOnly/ForwardOnly", session_id);
							IXLETEC.adotrace('4', "\t\t\t\tcmd.ExecuteDataReader", session_id);
							DataReader = cmd.ExecuteReader(CommandBehavior.Default);
						}
						else
						{
							StatementDataSet = new DataSet();
							IXLETEC.adotrace('4', "\t\t\t\t\tNOT ReadOnly/ForwardOnly", session_id);
							IXLETEC.adotrace('4', "\t\t\t\tDataAdapter.CreateInstance", session_id);
							DataAdapter = connection.CreateDataAdaptor();
							// In pessimistic mode only the cursor-open text runs here; rows come
							// later in blocks through Fetch, which fills StatementDataSet.
							if (IXLETEC.Use_Pessimistic)
							{
								DataAdapter.SelectCommand = cmd;
								IXLETEC.adotrace('3', "\t\t\tExecuteScalar to run server side cursor", session_id);
								IXLETEC.adotrace('3', "\t\t\t\tStatement passed to TSQL: ", session_id);
								IXLETEC.adotrace('3', "\t\t\t\t " + cmd.CommandText.ToString(), session_id);
								try
								{
									// Runs the DECLARE/sp_cursoropen batch; the scalar result is
									// converted but not kept.
									Convert.ToInt32(cmd.ExecuteScalar());
								}
								catch (Exception)
								{
									// Cleared so Close will not try to deallocate a cursor that
									// was never opened.
									isServerSideCursor = false;
									throw;
								}
							}
							else
							{
								DataAdapter = connection.CreateDataAdaptor();
								DataAdapter.SelectCommand = cmd;
								StatementDataSet.EnforceConstraints = false;
								IXLETEC.adotrace('4', "\t\t\t\tDataAdapter.FillSchema(DataSet)", session_id);
								DataAdapter.FillSchema(StatementDataSet, SchemaType.Source);
								IXLETEC.adotrace('4', "\t\t\t\tDataAdapter.Fill(DataSet)", session_id);
								DataAdapter.Fill(StatementDataSet);
							}
							CurrentRow = -1;
							try
							{
								rowDeleted = new bool[StatementDataSet.Tables[0].Rows.Count];
							}
							catch
							{
							}
						}
						break;
					case StatementType.singleton:
						IXLETEC.adotrace('4', "\t\t\t\tSingleton Select", session_id);
						IXLETEC.adotrace('4', "\t\t\t\tcmd.ExecuteReader", session_id);
						DataReader = cmd.ExecuteReader(CommandBehavior.SingleRow);
						break;
					case StatementType.nonQuery:
						IXLETEC.adotrace('4', "\t\t\tcmd.ExecuteNonQuery", session_id);
						NumRows = cmd.ExecuteNonQuery();
						// Zero affected rows is reported as SQLCODE 100, SQLSTATE 02000, only for
						// INSERT, UPDATE or DELETE.
						if (NumRows == 0 && isInsertUpdateDelete)
							errorHandler.setSQLError(100, "02000");
						errorHandler.SetNumRows(NumRows);
						break;
					case StatementType.procedureCall:
						// Both scalar paths leave the return value at parameter index 0, matching
						// the R mode letter that comes first.
						if (useSQLServerScalar)
						{
							cmd.Parameters.Insert(0, resultParam);
							IXLETEC.adotrace('4', "\t\t\t\tSQL Server procedure call : cmd.ExecuteScalar", session_id);
							((IDataParameter)cmd.Parameters[0]).Value = cmd.ExecuteScalar();
							NumRows = 0;
						}
						else if (useOracleScalar)
						{
							IXLETEC.adotrace('4', "\t\t\t\tOracle procedure call : cmd.ExecuteScalar", session_id);
							resultParam.Value = cmd.ExecuteScalar();
							cmd.Parameters.Insert(0, resultParam);
							NumRows = 0;
						}
						else
						{
							IXLETEC.adotrace('4', "\t\t\t\tProcedure call : cmd.ExecuteNonQuery", session_id);
							NumRows = cmd.ExecuteNonQuery();
						}
						errorHandler.SetNumRows(NumRows);
						break;
					case StatementType.positionedUpdate:
						// Runs only when Use_Pessimistic is off; it re-checks that the cursor
						// still has a valid, undeleted current row, since the cursor may have
						// moved since the text was built.
						if (!IXLETEC.Use_Pessimistic)
						{
							if (relatedStatement.StatementDataSet == null || relatedStatement.StatementDataSet.Tables == null || relatedStatement.StatementDataSet.Tables.Count == 0)
							{
								errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
							}
							else if (relatedStatement.CurrentRow < 0 || relatedStatement.CurrentRow >= relatedStatement.StatementDataSet.Tables[0].Rows.Count)
							{
								errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
							}
							else if (relatedStatement.rowDeleted[relatedStatement.CurrentRow])
							{
								errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
							}
							else
							{
								// The row is marked deleted before executing, so any later
								// positioned statement on it reports E514.
								if (isDelete)
									relatedStatement.rowDeleted[relatedStatement.CurrentRow] = true;
								IXLETEC.adotrace('4', "\t\t\t\tPositioned Update : cmd.ExecuteNonQuery", session_id);
								NumRows = cmd.ExecuteNonQuery();
								// A positioned statement must affect exactly one row; a negative
								// count becomes 0, and any count other than 1 sets SQLCODE -100
								// with SQLSTATE 01001.
								if (NumRows < 0)
									NumRows = 0;
								if (NumRows != 1)
									errorHandler.setSQLError(-100, "01001");
								errorHandler.SetNumRows(NumRows);
							}
						}
						break;
					case StatementType.dynamicSQL:
						IXLETEC.adotrace('4', "\t\t\t\tDynamic SQL : cmd.ExecuteNonQuery", session_id);
						NumRows = cmd.ExecuteNonQuery();
						if (NumRows == 0 && isInsertUpdateDelete)
							errorHandler.setSQLError(100, "02000");
						errorHandler.SetNumRows(NumRows);
						break;
				}
			}
			catch (InvalidCastException)
			{
				errorHandler.setSQLError(-1, "22005", "IDS_SQL_MSG_HVAR_NOT_DEC");
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// Moves the cursor by one fetch. A DataReader supports only NEXT, while a DataSet supports
		/// FIRST, LAST, PRIOR and NEXT over CurrentRow. Fetched rows are reported with
		/// SetNumRows(1), and running past either end reports SQLCODE 100.
		/// </summary>
		public void Fetch(FetchType f, Error errorHandler, long session_id)
		{
			// For a pessimistic server-side cursor, a block of rows is pulled into the DataSet
			// first.
			if (IXLETEC.Use_Pessimistic && statType == StatementType.staticCursor && isServerSideCursor && DataAdapter != null)
			{
				// fetch the next block from the server side cursor
				if (arrayCount == -1 || CurrentRow > blockRow - 2)
				{
					// A new block is fetched on the first call or when CurrentRow is past blockRow
					// - 2.
					int cursorHandle = connection.GetCursor(cursorName, progID);
					string fetchCommand = "sp_cursorfetch " + cursorHandle + ", ";
					// Each FetchType maps to a numeric fetch code; ABSOLUTE and RELATIVE are
					// passed through too.
					switch (f)
					{
						case FetchType.SQL_FETCH_FIRST:
							fetchCommand += "1,";
							break;
						case FetchType.SQL_FETCH_NEXT:
							fetchCommand += "2,";
							break;
						case FetchType.SQL_FETCH_LAST:
							fetchCommand += "8,";
							break;
						case FetchType.SQL_FETCH_PRIOR:
							fetchCommand += "4,";
							break;
						case FetchType.SQL_FETCH_ABSOLUTE:
							fetchCommand += "16,";
							break;
						case FetchType.SQL_FETCH_RELATIVE:
							fetchCommand += "32,";
							break;
					}
					fetchCommand = fetchCommand + blockRow + ",";
					// The row count is the last block size, and IXLETEC.pf_upd_cursor plus "SELECT
					// @@FETCH_STATUS" is appended to the batch.
					DataAdapter.SelectCommand.CommandText = fetchCommand + IXLETEC.pf_upd_cursor + " SELECT @@FETCH_STATUS";
					IXLETEC.adotrace('3', "\t\t\t\tStatement passed to TSQL: ", session_id);
					IXLETEC.adotrace('3', "\t\t\t\t " + DataAdapter.SelectCommand.CommandText.ToString(), session_id);
					try
					{
						DataAdapter.Fill(StatementDataSet);
						// Fill appends to the existing table, so blockRow becomes the total number
						// of rows loaded so far.
						blockRow = StatementDataSet.Tables[0].Rows.Count;
						IXLETEC.FetchCount = 0;
					}
					catch (Exception ex)
					{
						errorHandler.ProcessException(ex);
					}
				}
			}
			try
			{
				// Counts every call, including failed fetches.
				arrayCount++;
				IXLETEC.FetchCount++;
				switch (statType)
				{
					case StatementType.staticCursor:
					case StatementType.staticProcedureCursor:
					case StatementType.dynamicCursor:
					case StatementType.singleton:
						if (StatementDataSet == null)
						{
							// forward only reader
							if (f == FetchType.SQL_FETCH_NEXT)
							{
								// A reader that was never opened is an error, and one already
								// closed at the end of its rows reports 100; reading past the last
								// row closes it.
								if (DataReader == null)
								{
									errorHandler.setSQLError(-19514, "42000", "IDS_SQL_MSG_E514");
								}
								else if (DataReader.IsClosed)
								{
									errorHandler.setSQLError(100, "02000");
								}
								else
								{
									IXLETEC.adotrace('4', "\t\t\t\tDataReader.Read", session_id);
									if (!DataReader.Read())
									{
										errorHandler.setSQLError(100, "02000");
										IXLETEC.adotrace('4', "\t\t\t\tDataReader.Close", session_id);
										DataReader.Close();
									}
									else
									{
										errorHandler.SetNumRows(1);
									}
								}
							}
							else
							{
								// Any direction other than NEXT on a forward-only reader is
								// rejected with HY106.
								errorHandler.setSQLError(-10000, "HY106", "IDS_SQLSTATE_HY106");
							}
						}
						else if (StatementDataSet.Tables[0].Rows.Count == 0)
						{
							errorHandler.setSQLError(100, "02000");
						}
						else
						{
							// With 3 rows and CurrentRow -1, NEXT gives 0, 1, 2; the next NEXT
							// sets CurrentRow to 3 and reports 100, and PRIOR then returns row 2.
							// ABSOLUTE and RELATIVE leave CurrentRow unchanged.
							int rowCount = StatementDataSet.Tables[0].Rows.Count;
							switch (f)
							{
								case FetchType.SQL_FETCH_FIRST:
									CurrentRow = 0;
									errorHandler.SetNumRows(1);
									break;
								case FetchType.SQL_FETCH_LAST:
									CurrentRow = rowCount - 1;
									errorHandler.SetNumRows(1);
									break;
								case FetchType.SQL_FETCH_PRIOR:
									if (CurrentRow > 0)
									{
										CurrentRow--;
										errorHandler.SetNumRows(1);
									}
									else
									{
										errorHandler.setSQLError(100, "02000");
									}
									break;
								case FetchType.SQL_FETCH_NEXT:
									if (CurrentRow < rowCount - 1)
									{
										CurrentRow++;
										errorHandler.SetNumRows(1);
									}
									else
									{
										// Parking one past the end makes a following PRIOR land on
										// the last row.
										CurrentRow = rowCount;
										errorHandler.setSQLError(100, "02000");
									}
									break;
							}
						}
						break;
				}
				// Adds the error handler's SQLErrD3 after this fetch to the per-open row count
				// used by Close.
				openRowCount += errorHandler.SQLErrD3;
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// For a reader this reads, and so consumes, the next row; for a DataSet it only reports
		/// whether more rows than rowsFetched are loaded.
		/// </summary>
		public bool GotAnotherRow(Error errorHandler, int rowsFetched)
		{
			try
			{
				IXLETEC.adotrace('4', "\t\t\tGotAnotherRow", IXLETEC.Session_id);
				// Returns false for a closed reader or after an earlier error, without reading.
				if (StatementDataSet == null)
				{
					if (DataReader != null)
					{
						if (DataReader.IsClosed)
							return false;
						if (errorHandler.SQLCode < 0)
							return false;
						IXLETEC.adotrace('4', "\t\t\t\tDataReader.Read", IXLETEC.Session_id);
						if (DataReader.Read())
							return true;
					}
				}
				else if (StatementDataSet.Tables[0].Rows.Count > rowsFetched)
				{
					return true;
				}
				return false;
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
				return false;
			}
		}

		/// <summary>
		/// Folds this open's row count into the statistics once, then releases the result: readers
		/// are closed and disposed, DataSets dropped, and server-side cursors closed and
		/// deallocated.
		/// </summary>
		public void Close(Error errorHandler, long session_id)
		{
			IXLETEC.adotrace('4', "\t\t\tClose", session_id);
			// A statement whose command was already disposed, e.g. a closed nonQuery, has nothing
			// to release.
			if (cmd == null)
				return;

			// update the cache statistics
			if (closed == 0)
			{
				// Only one statistics branch applies per close: with max 4 and min 0, an open of 2
				// rows sets minRowCount to 2 and minCount to 1, an open of 4 increments maxCount,
				// and an open of 7 makes 7 the new maximum with maxCount 1.
				closed = 1;
				totalRowCount += openRowCount;
				// A zero-row open is counted only in zeroRowCount and never becomes the minimum.
				if (openRowCount == 0)
				{
					zeroRowCount++;
				}
				else if (maxRowCount == openRowCount)
				{
					maxCount++;
				}
				else if (openRowCount > maxRowCount)
				{
					maxCount = 1;
					maxRowCount = openRowCount;
				}
				else if (minRowCount != 0 && minRowCount == openRowCount)
				{
					minCount++;
				}
				else if (minRowCount == 0 || openRowCount < minRowCount)
				{
					minCount = 1;
					minRowCount = openRowCount;
				}
			}

			// procedureCall and dynamicSQL have no case here, so their command and parameters stay
			// for reading output values.
			switch (statType)
			{
				case StatementType.staticCursor:
				case StatementType.staticProcedureCursor:
				case StatementType.singleton:
					if (StatementDataSet == null)
					{
						if (DataReader != null)
						{
							IXLETEC.adotrace('4', "\t\t\t\tDataReader.Close", session_id);
							DataReader.Close();
							IXLETEC.adotrace('4', "\t\t\t\tDataReader.Dispose", session_id);
							DataReader.Dispose();
							DataReader = null;
						}
					}
					else
					{
						StatementDataSet = null;
						DataAdapter = null;
					}
					// The name gets "-" replaced by "_", as when the cursor was opened; errors
					// from CLOSE/DEALLOCATE are ignored.
					if (isServerSideCursor)
					{
						// This overwrites the cursor's command text.
						cmd.CommandText = "CLOSE " + cursorName.Replace('-', '_') + " ; DEALLOCATE " + cursorName.Replace('-', '_') + ";";
						IXLETEC.adotrace('3', "\t\t\t\tStatement passed to TSQL: ", session_id);
						IXLETEC.adotrace('3', "\t\t\t\t " + cmd.CommandText.ToString(), session_id);
						try
						{
							cmd.ExecuteNonQuery();
						}
						catch (Exception)
						{
						}
						isServerSideCursor = false;
					}
					// The command is kept unless IXLETEC.firstTime is set.
					if (IXLETEC.firstTime)
					{
						cmd.Dispose();
						cmd = null;
					}
					break;
				// A dynamic cursor keeps its command.
				case StatementType.dynamicCursor:
					if (StatementDataSet == null)
					{
						if (DataReader != null)
						{
							IXLETEC.adotrace('4', "\t\t\t\tDataReader.Close", session_id);
							DataReader.Close();
							IXLETEC.adotrace('4', "\t\t\t\tDataReader.Dispose", session_id);
							DataReader.Dispose();
							DataReader = null;
						}
					}
					else
					{
						StatementDataSet = null;
						DataAdapter = null;
					}
					break;
				// One-shot statements dispose their command, after which Close returns at once.
				case StatementType.nonQuery:
				case StatementType.positionedUpdate:
					IXLETEC.adotrace('4', "\t\t\t\tcmd.Dispose", session_id);
					cmd.Dispose();
					cmd = null;
					break;
			}
		}

		/// <summary>
		/// Returns -1 for a null value; otherwise a string column's declared length when it is
		/// below 65536, and 0 for other columns or when no current row is available.
		/// </summary>
		public short GetIndicator(short sqlvar_index)
		{
			short length = 0;
			switch (statType)
			{
				case StatementType.procedureCall:
				case StatementType.dynamicSQL:
					IDbDataParameter param = (IDbDataParameter)cmd.Parameters[sqlvar_index];
					if (param.Value is DBNull)
						return -1;
					return 0;
				default:
					int columnSize;
					// Reader path: the length comes from the schema's ColumnSize, and only for
					// string fields.
					if (StatementDataSet == null)
					{
						if (DataReader.IsClosed)
							return 0;
						if (DataReader.GetFieldType(sqlvar_index) == typeof(string))
						{
							DataRow schemaRow = DataReader.GetSchemaTable().Rows[sqlvar_index];
							columnSize = (int)schemaRow["ColumnSize"];
							if (columnSize < 65536)
								length = (short)columnSize;
						}
						if (DataReader.IsDBNull(sqlvar_index))
							return -1;
						return length;
					}
					// DataSet path: MaxLength is used only when between 1 and 65535, so non-string
					// columns report 0.
					if (CurrentRow >= 0 && CurrentRow < StatementDataSet.Tables[0].Rows.Count)
					{
						columnSize = StatementDataSet.Tables[0].Columns[sqlvar_index].MaxLength;
						if (columnSize < 65536 && columnSize > 0)
							length = (short)columnSize;
						else
							length = 0;
						if (StatementDataSet.Tables[0].Rows[CurrentRow].IsNull(sqlvar_index))
							return -1;
						return length;
					}
					return 0;
			}
		}

		/// <summary>
		/// Fills sqlda with one SQLParam per result column: name, nullability, DbType, length and a
		/// COBOLType code that is one higher when the column is nullable. With no open reader the
		/// command runs with SchemaOnly just to read the schema.
		/// </summary>
		public void Describe(SQLDA sqlda, Error errorHandler)
		{
			IXLETEC.adotrace('4', "\t\t\tDescribe", IXLETEC.Session_id);
			DataTable schema;
			if (DataReader == null)
			{
				IXLETEC.adotrace('4', "\t\t\t\tcmd.ExecuteReader", IXLETEC.Session_id);
				IDataReader reader = null;
				try
				{
					// With named parameters each marker gets an empty input parameter named like
					// the ones BindParameters creates.
					if (paramCount > 0 && connection.NamedParams)
					{
						cmd.Parameters.Clear();
						for (int i = 0; i < paramCount; i++)
						{
							IDbDataParameter param = cmd.CreateParameter();
							param.Direction = ParameterDirection.Input;
							param.ParameterName = connection.ParamPrefix + (i + 1);
							cmd.Parameters.Add(param);
						}
					}
					// Errors here and in GetSchemaTable are recorded as -19972 and then rethrown
					// to the caller.
					reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
				}
				catch (Exception ex)
				{
					errorHandler.setSQLError(-19972, "42000", ex.Message);
					throw;
				}
				IXLETEC.adotrace('4', "\t\t\t\tdr.GetSchemaTable", IXLETEC.Session_id);
				try
				{
					schema = reader.GetSchemaTable();
				}
				catch (Exception ex)
				{
					reader.Close();
					reader.Dispose();
					errorHandler.setSQLError(-19972, "42000", ex.Message);
					throw;
				}
				IXLETEC.adotrace('4', "\t\t\t\tdr.Close", IXLETEC.Session_id);
				reader.Close();
			}
			else
			{
				IXLETEC.adotrace('4', "\t\t\t\tdr.GetSchemaTable", IXLETEC.Session_id);
				schema = DataReader.GetSchemaTable();
			}

			// sqld and sqln are both set to the column count and the list is rebuilt from scratch.
			sqlda.sqld = schema.Rows.Count;
			sqlda.sqln = sqlda.sqld;
			sqlda.SQLParams.Clear();
			for (int col = 0; col < sqlda.sqld; col++)
			{
				DataRow columnInfo = schema.Rows[col];
				SQLParam hv = new SQLParam();
				hv.sqlcolname = (string)columnInfo["ColumnName"];
				hv.sqlnullable = (bool)columnInfo["AllowDbNull"];
				switch (((Type)columnInfo["DataType"]).FullName)
				{
					case "System.DateTime":
						hv.sqllen = 29;
						hv.sqltype = DbType.DateTime;
						// Column types not listed leave the SQLParam at its defaults apart from
						// name and nullability.
						hv.COBOLType = (short)(hv.sqlnullable ? 395 : 394);
						break;
					case "System.TimeSpan":
						hv.sqllen = 16;
						hv.sqltype = DbType.Time;
						hv.COBOLType = (short)(hv.sqlnullable ? 391 : 390);
						break;
					case "System.Decimal":
						hv.sqlprec = Convert.ToByte(columnInfo["NumericPrecision"].ToString());
						hv.sqlscale = Convert.ToByte(columnInfo["NumericScale"].ToString());
						hv.sqltype = DbType.Decimal;
						hv.COBOLType = (short)(hv.sqlnullable ? 485 : 484);
						// Scale goes in the high byte and precision in the low byte: precision 10,
						// scale 2 gives (2 << 8) | 10 = 522.
						hv.sqllen = (hv.sqlscale & 255) << 8 | hv.sqlprec & 255;
						break;
					case "System.String":
						hv.sqllen = (int)columnInfo["ColumnSize"];
						hv.sqltype = DbType.String;
						hv.COBOLType = (short)(hv.sqlnullable ? 453 : 452);
						break;
					case "System.Guid":
						hv.sqllen = 36;
						hv.sqltype = DbType.String;
						hv.COBOLType = (short)(hv.sqlnullable ? 453 : 452);
						break;
					case "System.Byte[]":
						hv.sqllen = (int)columnInfo["ColumnSize"];
						hv.sqltype = DbType.Binary;
						if (hv.sqllen <= 8000)
							hv.COBOLType = (short)(hv.sqlnullable ? 447 : 446);
						else
							hv.COBOLType = (short)(hv.sqlnullable ? 405 : 404);
						break;
					case "System.Single":
						hv.sqllen = 4;
						hv.sqltype = DbType.Single;
						hv.COBOLType = (short)(hv.sqlnullable ? 483 : 482);
						break;
					case "System.Double":
						hv.sqllen = 8;
						hv.sqltype = DbType.Double;
						hv.COBOLType = (short)(hv.sqlnullable ? 481 : 480);
						break;
					case "System.Byte":
					case "System.SByte":
						hv.sqllen = 1;
						hv.sqltype = DbType.SByte;
						hv.COBOLType = (short)(hv.sqlnullable ? 503 : 502);
						break;
					case "System.Int16":
					case "System.UInt16":
						hv.sqllen = 2;
						hv.sqltype = DbType.Int16;
						hv.COBOLType = (short)(hv.sqlnullable ? 501 : 500);
						break;
					case "System.Int32":
					case "System.UInt32":
						hv.sqllen = 4;
						hv.sqltype = DbType.Int32;
						hv.COBOLType = (short)(hv.sqlnullable ? 497 : 496);
						break;
					case "System.Int64":
					case "System.UInt64":
						hv.sqllen = 8;
						hv.sqltype = DbType.Int64;
						hv.COBOLType = (short)(hv.sqlnullable ? 493 : 492);
						break;
					case "System.Boolean":
						hv.sqllen = 1;
						hv.sqltype = DbType.Boolean;
						hv.COBOLType = (short)(hv.sqlnullable ? 503 : 502);
						break;
				}
				sqlda.SQLParams.Add(hv);
			}
		}

		/// <summary>
		/// Call outputs are converted with ToString directly; for rows, strings come back as they
		/// are, and a byte array sets badData because its ToString gives only the type name.
		/// </summary>
		public string GetString(short sqlvar_index)
		{
			badData = false;
			object value = GetObject(sqlvar_index);
			if (statType == StatementType.procedureCall || statType == StatementType.dynamicSQL
				|| (statType == StatementType.staticProcedureCursor && IXLETEC.defaultRTS.lastCall == 26))
			{
				return value.ToString();
			}
			if (value is string)
				return (string)value;
			// "System.Byte[]" is what ToString returns for a byte array.
			if (value.ToString() == "System.Byte[]")
				badData = true;
			return value.ToString();
		}

		/// <summary>
		/// Call and dynamic statements, and static procedure cursors when lastCall is 26, read
		/// output parameters by index; otherwise the value comes from the reader, or from the
		/// DataSet row at CurrentRow.
		/// </summary>
		public object GetObject(short sqlvar_index)
		{
			// output parameters of calls come from the command parameters
			if (statType == StatementType.procedureCall || statType == StatementType.dynamicSQL
				|| (statType == StatementType.staticProcedureCursor && IXLETEC.defaultRTS.lastCall == 26))
			{
				return ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
			}
			if (StatementDataSet == null)
				return DataReader.GetValue(sqlvar_index);
			return StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
		}

		/// <summary>
		/// Unlike the numeric getters, GetBoolean and GetTiny do not set badData, and a parse
		/// failure throws to the caller.
		/// </summary>
		public bool GetBoolean(short sqlvar_index)
		{
			object value = GetObject(sqlvar_index);
			if (value is bool)
				return (bool)value;
			return bool.Parse(value.ToString());
		}

		public byte GetTiny(short sqlvar_index)
		{
			object value = GetObject(sqlvar_index);
			if (value is byte)
				return (byte)value;
			if (value is bool)
				return Convert.ToByte((bool)value);
			return byte.Parse(value.ToString());
		}

		/// <summary>
		/// A matching boxed type is returned directly and a bool becomes 0 or 1; anything else is
		/// parsed from its text, e.g. a decimal 12.5 fails to parse as a short and gives 0 with
		/// badData set.
		/// </summary>
		public short GetSmall(short sqlvar_index)
		{
			badData = false;
			object value = GetObject(sqlvar_index);
			if (value is short)
				return (short)value;
			if (value is bool)
				return Convert.ToInt16((bool)value);
			// The other numeric getters follow the same pattern: direct cast on an exact type
			// match, otherwise parse the text, with 0 and badData on failure.
			try
			{
				return short.Parse(value.ToString());
			}
			catch (Exception)
			{
				badData = true;
				return 0;
			}
		}

		public int GetInt(short sqlvar_index)
		{
			badData = false;
			object value = GetObject(sqlvar_index);
			if (value is int)
				return (int)value;
			try
			{
				return int.Parse(value.ToString());
			}
			catch (Exception)
			{
				badData = true;
				return 0;
			}
		}

		public long GetBigint(short sqlvar_index)
		{
			badData = false;
			object value = GetObject(sqlvar_index);
			if (value is long)
				return (long)value;
			try
			{
				return long.Parse(value.ToString());
			}
			catch (Exception)
			{
				badData = true;
				return 0L;
			}
		}

		public float GetSingle(short sqlvar_index)
		{
			badData = false;
			object value = GetObject(sqlvar_index);
			if (value is float)
				return (float)value;
			try
			{
				return float.Parse(value.ToString());
			}
			catch (Exception)
			{
				badData = true;
				return 0f;
			}
		}

		public double GetDouble(short sqlvar_index)
		{
			badData = false;
			object value = GetObject(sqlvar_index);
			if (value is double)
				return (double)value;
			try
			{
				return double.Parse(value.ToString());
			}
			catch (Exception)
			{
				badData = true;
				return 0d;
			}
		}

		/// <summary>
		/// Reads the value itself rather than through GetObject, so a reader GetValue failure sets
		/// badData instead of throwing.
		/// </summary>
		public decimal GetDecimal(short sqlvar_index)
		{
			badData = false;
			object value;
			if (statType == StatementType.procedureCall || statType == StatementType.dynamicSQL
				|| (statType == StatementType.staticProcedureCursor && IXLETEC.defaultRTS.lastCall == 26))
			{
				value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
			}
			else if (StatementDataSet == null)
			{
				try
				{
					value = DataReader.GetValue(sqlvar_index);
				}
				catch (Exception)
				{
					badData = true;
					return 0m;
				}
			}
			else
			{
				value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
			}
			// A double is converted by cast, so it is not parsed from text.
			if (value is decimal)
				return (decimal)value;
			if (value is double)
				return (decimal)(double)value;
			try
			{
				return decimal.Parse(value.ToString());
			}
			catch (Exception)
			{
				badData = true;
				return 0m;
			}
		}

		/// <summary>
		/// An unparsable value sets badData and returns a fixed fallback date.
		/// </summary>
		public DateTime GetTimestamp(short sqlvar_index)
		{
			badData = false;
			object value = GetObject(sqlvar_index);
			if (value is DateTime)
				return (DateTime)value;
			try
			{
				return DateTime.Parse(value.ToString());
			}
			catch (Exception)
			{
				badData = true;
				return DateTime.Parse("01/01/0001");
			}
		}

		/// <summary>
		/// Calls and dynamic SQL always count as having data, a reader counts while open, and any
		/// loaded DataSet counts, even with zero rows; setCursorOptions uses this to check a
		/// positioned statement's cursor.
		/// </summary>
		public bool HasData()
		{
			switch (statType)
			{
				case StatementType.procedureCall:
				case StatementType.dynamicSQL:
					return true;
				default:
					if (StatementDataSet == null)
					{
						if (DataReader == null)
							return false;
						return !DataReader.IsClosed;
					}
					// Throws if the DataSet has no table.
					return StatementDataSet.Tables[0].Rows.Count >= 0;
			}
		}

		/// <summary>
		/// Read-only view of the badData flag set by the last conversion.
		/// </summary>
		public bool getbadData
		{
			get
			{
				return badData;
			}
		}

		// Wraps a select in a SQL Server server side cursor
		private string reformatMSSQLServerSideCursor(string cursorName, string SQLText)
		{
			// Produces "DECLARE @cursor INT SET @cursor=<handle> exec sp_cursoropen @cursor
			// OUTPUT, N'<select>',1, 16386 EXEC sp_cursoroption @cursor, 2, '<name>'", with the
			// handle taken from the connection.
			int cursorHandle = connection.GetCursor(cursorName, progID, connection.serverVersion);
			string cursorText = "DECLARE @cursor INT SET @cursor=" + cursorHandle;
			// Single quotes are doubled so the select survives inside the N'...' literal, e.g.
			// a='x' becomes a=''x''.
			cursorText = cursorText + " exec sp_cursoropen @cursor OUTPUT, N'" + SQLText.Replace("'", "''");
			cursorText += "',1, 16386 ";
			if (cursorName != null)
				cursorText = cursorText + "EXEC sp_cursoroption @cursor, 2, '" + cursorName.Replace('-', '_') + "'";
			return cursorText;
		}

		// Removes a trailing FOR UPDATE clause which SQL Server does not accept
		private string reformatMSSQLServerForUpdate(string SQLText)
		{
			// Cuts the text at the first FOR followed by UPDATE, so "SELECT a FROM t FOR UPDATE OF
			// a" becomes "SELECT a FROM t ". A FOR followed by anything else is passed over
			// together with that next token.
			int parsePos = 0;
			int forPos = SQLText.Length;
			while (parsePos < SQLText.Length)
			{
				string token = Util.parse(SQLText, ref parsePos, false);
				if (token.ToUpper() == "FOR")
				{
					// parsePos is just past FOR at this point, so subtracting 3 gives its start;
					// setting parsePos past the end stops the loop after the cut.
					forPos = parsePos - 3;
					token = Util.parse(SQLText, ref parsePos, false);
					if (token.ToUpper() == "UPDATE")
					{
						SQLText = SQLText.Substring(0, forPos);
						parsePos = SQLText.Length + 1;
					}
				}
			}
			return SQLText;
		}
	}
}
