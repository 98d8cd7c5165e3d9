using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Transactions;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Debugging;



namespace WeldeTix
{
  public partial class Statement
  {
    // Format the SQL statement for cursor operations
    // This can be:
    // positioned UPDATE / DELETE
    // DECLARE of Sensitive or Insensitive Cursors
    // rowset cursor
    // 
    private string setCursorOptions(string SQLText, Error errorHandler, SQLDA sqlda)
    {
      string clauseString;
      int i;

      // Skips leading blanks; from here on, i indexes the first non-blank character, and every
      // later parse step moves i forward from that point.
      for (i = 0; SQLText[i] == ' '; i++)
        ;

      // Have a comment structure, expect "/*"
      if (Util.matches(SQLText, i, "/*"))
      { // Positioned UPDATE/DELETE

        // A positioned UPDATE or DELETE carries the cursor name and a section number in the
        // directive; together with progID and objectID, these select the statement whose current
        // row is the target.
        if (Util.matches(SQLText, i, "/*WHERE_CURRENT_OF "))
        {
          statType = StatementType.positionedUpdate;
          i += 19; // /*WHERE_CURRENT_OF 
          clauseString = Util.parse(SQLText, ref i, true);
          cursorName = clauseString;
          clauseString = Util.parse(SQLText, ref i, true);
          // The section token must be a decimal integer, because Int32.Parse throws on anything
          // else.
          relatedSection = Int32.Parse(clauseString);
          relatedStatement = connection.FindStatement(progID, objectID, relatedSection);
          // If no statement is found or it holds no fetched data, a no-current-row error is set
          // and an empty string is returned, so no SQL text is produced.
          if (relatedStatement == null || relatedStatement.HasData() == false)
          {
            errorHandler.setSQLError(-16931, "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");
            return "";
          }
          // The DataSet checks below are skipped only when optimized ADO cursors are enabled and
          // the DBMS is Oracle or DB2; every other combination needs a client-side row to position
          // on.
          if (IXLETEC.optimizeAdoCursors == 0 || (connection.dbmsType != DBMSType.DBMS_Oracle &&
              connection.dbmsType != DBMSType.DBMS_DB2))
          {
            // A read-only cursor, or one with no DataSet, cannot be the target of a positioned
            // change.
            if (relatedStatement.concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY
              || relatedStatement.StatementDataSet == null)
            {
              errorHandler.setSQLError(-16929, "24000", "IDS_SQL_MSG_S16929");
              return "";
            }
            // CurrentRow must index an existing row of the first table; with 3 rows, only 0 to 2
            // pass.
            if (relatedStatement.CurrentRow < 0 || relatedStatement.CurrentRow >= relatedStatement.StatementDataSet.Tables[0].Rows.Count)
            {
              errorHandler.setSQLError(-16931, "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");
              return "";
            }
          }

          //Cursor is rowset and WHERECURRENT function includes FOR_ROW operand
          if (IXLETEC.isRowsetCursor)
          {
            // Reset so that a missing FOR_ROW operand leaves the rowset row number at 0.
            nthRowInRowset = 0;
            clauseString = Util.parse(SQLText, ref i, true);
            if (clauseString.Equals("FOR_ROW"))
            {
              clauseString = Util.parse(SQLText, ref i, true);
              // "L" followed by digits is a literal row number, e.g. "L3" gives 3. "H" takes the
              // value from the last SQLParam in sqlda.
              if (clauseString.StartsWith("L"))
                nthRowInRowset = Convert.ToInt32(clauseString.Substring(1));
              else if (clauseString.StartsWith("H"))
              {
                int SQLParamsIndex = sqlda.SQLParams.Count;
                SQLParam sqlVar = sqlda.SQLParams[SQLParamsIndex - 1];
                nthRowInRowset = Convert.ToInt32(sqlVar.sqldata);
              }
            }
          }

          while (i < SQLText.Length && Util.matches(SQLText, i, "*/") == false) // move to end of */
            i++;
          i += 2;
          // SQL Server server-side cursors can be positioned directly, so the statement text is
          // kept rather than rewritten with a key predicate.
          if ((relatedStatement.isServerSideCursor) &&
                 (relatedStatement.connection.dbmsType == DBMSType.DBMS_MSSqlServer))
          {
            // Can position cursors on SQL server this is the optimized version
            string resStr;
            // For these two usedbrm settings, the text after the directive is used unchanged.
            // Otherwise, the text up to the last occurrence of cursorName is kept and the
            // server-side cursor name is appended. For example, "UPDATE T SET A=1 WHERE CURRENT OF
            // C1" becomes "... WHERE CURRENT OF " plus cursorNameAtServer; anything after that
            // occurrence is dropped.
            if ((IXLETEC.usedbrm == USEDBRM.MAINFRAME) ||
                 (IXLETEC.usedbrm == USEDBRM.ACCESS)) // Clean this up if possible
              resStr = SQLText.Substring(i);
            else
            {
              /*--------------------------------------------------------------*/
              /* If the position update is done on an insensitive cursor, the */
              /* same cursor must be referenced by the FROM clause.           */
              /*--------------------------------------------------------------*/
              resStr = SQLText.Substring(i, SQLText.LastIndexOf(cursorName) - i) +
                       relatedStatement.cursorNameAtServer;
            }
            return resStr;
          }
          // These DBMSs take the positioned statement as written after the directive.
          if (connection.dbmsType == DBMSType.DBMS_Oracle ||
              connection.dbmsType == DBMSType.DBMS_Postgres ||
              connection.dbmsType == DBMSType.DBMS_DB2)
          {
            return SQLText.Substring(i);
          }
          // For all other DBMSs, "WHERE CURRENT OF cursor" is replaced by a predicate that matches
          // the related statement's current row by value. The search runs on an upper-cased copy,
          // and the positions it finds are then applied to the original text.
          bool found = false;
          int foundPos = i;
          int wherePos = 0;
          string upperSQL = SQLText.ToUpper();
          while (found == false)
          {
            foundPos = upperSQL.IndexOf("WHERE", foundPos);
            wherePos = foundPos;
            // Adding 6 steps over "WHERE" and the character after it. If the next two words are
            // not CURRENT and OF, the search restarts one character past that WHERE, so a WHERE
            // elsewhere in the statement is passed over.
            foundPos += 6;
            clauseString = Util.parse(upperSQL, ref foundPos, true);
            if (clauseString != "CURRENT")
            {
              foundPos = wherePos + 1;
              continue;
            }
            clauseString = Util.parse(upperSQL, ref foundPos, true);
            if (clauseString != "OF")
            {
              foundPos = wherePos + 1;
              continue;
            }
            found = true;
          }
          // Keeps the text from the end of the directive through "WHERE" and its following
          // character; the CURRENT OF clause and everything after it are dropped, and the key
          // predicate is appended in their place.
          SQLText = SQLText.Substring(i, wherePos + 6 - i);
          // Pads the command with blank parameters up to paramCount, so the key parameters always
          // start right after the statement's own parameters.
          for (i = cmd.Parameters.Count; i < paramCount; i++)
            cmd.Parameters.Add(cmd.CreateParameter());
          // outparams counts the key parameters added so far. Each one goes to index
          // paramCount+outparams and, with named parameters, is numbered paramCount+outparams+1,
          // which makes the numbering 1-based.
          int outparams = 0;
          StringBuilder whereClause = new StringBuilder();
          // Without a primary key, every column whose type is not Object is compared, so the row
          // is identified by all its values.
          if (relatedStatement.StatementDataSet.Tables[0].PrimaryKey.Length == 0)
          {
            foreach (DataColumn col in relatedStatement.StatementDataSet.Tables[0].Columns)
            {
              if (col.DataType != typeof(System.Object))
              {
                if (outparams > 0)
                  whereClause.Append(" and ");
                IDbDataParameter para;
                // A nullable column needs two parameters holding the same value, because "=" never
                // matches NULL. With paramCount 2 and named parameters, the first such column
                // gives "(C = <prefix>3 or (C is null and <prefix>4 is null))" and fills indexes 2
                // and 3.
                if (col.AllowDBNull)
                {
                  whereClause.Append("(" + col.ColumnName + " = " + (connection.NamedParams ? connection.ParamPrefix + (paramCount + outparams + 1).ToString() : "?"));
                  para = cmd.CreateParameter();
                  para.Direction = ParameterDirection.Input;
                  para.ParameterName = connection.NamedParams ? connection.ParamPrefix + (paramCount + outparams + 1).ToString() : "";
                  para.Value = relatedStatement.StatementDataSet.Tables[0].Rows[relatedStatement.CurrentRow][col.Ordinal];
                  // Replaces the parameter already at that index or appends a new one, so a
                  // repeated preparation reuses the same slots instead of growing the list.
                  if ((paramCount + outparams) >= cmd.Parameters.Count)
                    cmd.Parameters.Add(para);
                  else
                    cmd.Parameters[paramCount + outparams] = para;
                  outparams++;
                  whereClause.Append(" or (" + col.ColumnName + " is null and " + (connection.NamedParams ? connection.ParamPrefix + (paramCount + outparams + 1).ToString() : "?") + " is null))");
                  para = cmd.CreateParameter();
                  para.Direction = ParameterDirection.Input;
                  para.ParameterName = connection.NamedParams ? connection.ParamPrefix + (paramCount + outparams + 1).ToString() : "";
                  para.Value = relatedStatement.StatementDataSet.Tables[0].Rows[relatedStatement.CurrentRow][col.Ordinal];
                  if ((paramCount + outparams) >= cmd.Parameters.Count)
                    cmd.Parameters.Add(para);
                  else
                    cmd.Parameters[paramCount + outparams] = para;
                  outparams++;
                }
                else
                {
                  // A column that disallows NULL needs only a single equality and one parameter.
                  whereClause.Append(col.ColumnName + " = " + (connection.NamedParams ? connection.ParamPrefix + (paramCount + outparams + 1).ToString() : "?"));
                  para = cmd.CreateParameter();
                  para.Direction = ParameterDirection.Input;
                  para.ParameterName = connection.NamedParams ? connection.ParamPrefix + (paramCount + outparams + 1).ToString() : "";
                  para.Value = relatedStatement.StatementDataSet.Tables[0].Rows[relatedStatement.CurrentRow][col.Ordinal];
                  if ((paramCount + outparams) >= cmd.Parameters.Count)
                    cmd.Parameters.Add(para);
                  else
                    cmd.Parameters[paramCount + outparams] = para;
                  outparams++;
                }
              }
            }
          }
          else /* use the primary key as the key */
          {
            // When a primary key exists, only its columns are compared, each with a plain equality
            // bound to the current row's value.
            foreach (DataColumn col in relatedStatement.StatementDataSet.Tables[0].PrimaryKey)
            {
              if (outparams > 0)
                whereClause.Append(" and ");
              whereClause.Append(col.ColumnName + " = " + (connection.NamedParams ? connection.ParamPrefix + (paramCount + outparams + 1).ToString() : "?"));
              IDbDataParameter para = cmd.CreateParameter();
              para.Direction = ParameterDirection.Input;
              para.ParameterName = connection.NamedParams ? connection.ParamPrefix + (paramCount + outparams + 1).ToString() : "";
              para.Value = relatedStatement.StatementDataSet.Tables[0].Rows[relatedStatement.CurrentRow][col.Ordinal];
              if ((paramCount + outparams) >= cmd.Parameters.Count)
                cmd.Parameters.Add(para);
              else
                cmd.Parameters[paramCount + outparams] = para;
              outparams++;
            }            
          }
          // The result is the kept statement prefix followed by the generated predicate.
          SQLText += whereClause;
          return SQLText;
        }
        //THE NEXT SECTION IS DECLARE TEMP_TABLE processing             
        if (Util.matches(SQLText, i, "/*DECTEMPTAB "))
        {
          statType = StatementType.nonQuery;
          i += 13;
          clauseString = Util.parse(SQLText, ref i, true);
          tempTableName = clauseString;
          clauseString = Util.parse(SQLText, ref i, true);
          onCommitOption = clauseString;
          while (i < SQLText.Length && (Util.matches(SQLText, i, "*/") == false)) // move to end of */
            i++;
          isTempTable = true;
        }
        else if (Util.matches(SQLText, i, "/*INSERT_FOR "))
        {
          statType = StatementType.nonQuery;
          i += 13;
          clauseString = Util.parse(SQLText, ref i, true);
          // TryParse leaves literalArraySize at 0 when the token is not a number.
          Int32.TryParse(clauseString, out literalArraySize);
          while ((i < SQLText.Length) && (Util.matches(SQLText, i, "*/") == false))  // move to end of */
            i++;
        }
        else
        { // cursor in form of /*DB2 DC12_INSENSITIVE_SQL_Cursor NO SCROLL HOLD OPTIMISTIC/VALUES (n) UPDATE*/
          // Any other directive: three characters are skipped, the cursor name is extracted, and
          // the remaining words are read as cursor options.
          i += 3;
          cursorName = Util.extractString(SQLText, ref i);
          while (SQLText[i] == ' ')
            i++;
        }

        while (SQLText[i] == ' ')
          i++;
        // Each option word is upper-cased and mapped to a setting; unknown words are ignored.
        // Later words override earlier ones for the same setting, so "INSENSITIVE SCROLL" ends
        // with SQL_INSENSITIVE sensitivity but the SCROLL scroll mode.
        while (i < SQLText.Length && (Util.matches(SQLText, i, "*/") == false))
        {
          clauseString = Util.parse(SQLText, ref i, true);
          switch (clauseString.ToUpper())
          {
            // METHOD, CLASS and INSTANCE all have the same effect.
            case "METHOD":
              {
                isObjectCursor = true;
                break;
              }
            case "CLASS":
              {
                isObjectCursor = true;
                break;
              }
            case "INSTANCE":
              {
                isObjectCursor = true;
                break;
              }
            case "SENSITIVE":
              {
                // The sensitivity words also choose a scroll mode but, unlike SCROLL, do not set
                // IXLETEC.isScrollCursor.
                sensitivity = StatementSensitivity.SQL_SENSITIVE;
                scrollOptMode = StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN;
                break;
              }
            case "INSENSITIVE":
              {
                sensitivity = StatementSensitivity.SQL_INSENSITIVE;
                scrollOptMode = StatementScrolloption.SQL_CURSOR_STATIC;
                break;
              }
            case "SCROLL":
              {
                scrollOptMode = StatementScrolloption.SQL_CURSOR_SCROLL;
                // Several scroll options also set the process-wide IXLETEC flag, not just this
                // statement's fields.
                IXLETEC.isScrollCursor = true;
                break;
              }
            case "HOLD":
              {
                // WITH_HOLD option is specified
                isHold = true;
                break;
              }
            case "RETURN":
              {
                // RETURN takes effect only on a context connection; elsewhere, the word is
                // ignored.
                if (connection.isContextConnection == true)
                  isReturn = true;
                break;
              }
            case "UPDATE":
              {
                // UPDATE and LOCK both select locking concurrency, just as OPTCCVAL and OPTIMISTIC
                // both select value-based concurrency.
                concurrencyMode = StatementConcurrency.SQL_CONCUR_LOCK;
                break;
              }
            case "READONLY":
              {
                concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                break;
              }
            case "LOCK":
              {
                concurrencyMode = StatementConcurrency.SQL_CONCUR_LOCK;
                break;
              }
            case "OPTCC":
              {
                concurrencyMode = StatementConcurrency.SQL_CONCUR_ROWVER;
                break;
              }
            case "OPTCCVAL":
              {
                concurrencyMode = StatementConcurrency.SQL_CONCUR_VALUES;
                break;
              }
            case "OPTIMISTIC":
              {
                concurrencyMode = StatementConcurrency.SQL_CONCUR_VALUES;
                break;
              }
            case "FORWARD":
              {
                scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                break;
              }
            case "KEYSET":
              {
                scrollOptMode = StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN;
                IXLETEC.isScrollCursor = true;
                break;
              }
            case "DYNAMIC":
              {
                scrollOptMode = StatementScrolloption.SQL_CURSOR_DYNAMIC;
                IXLETEC.isScrollCursor = true;
                break;
              }
            case "STATIC":
              {
                scrollOptMode = StatementScrolloption.SQL_CURSOR_STATIC;
                IXLETEC.isScrollCursor = true;
                break;
              }
            case "FASTFORWARD":
              {
                scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
                break;
              }
            case "DATASET":
              {
                scrollOptMode = StatementScrolloption.SQL_CURSOR_DATASET;
                IXLETEC.isScrollCursor = true;
                break;
              }
            case "ROWSET":
              {
                // The rowset flag is shared through IXLETEC and only the mainframe dialect sets
                // it; the positioned branch above reads it to decide whether a FOR_ROW operand can
                // follow.
                if (IXLETEC.dialect == DIALECT.MAINFRAME)
                  IXLETEC.isRowsetCursor = true;
                break;
              }
            default:
              {
                break;
              }
          }
          while (i < SQLText.Length && SQLText[i] == ' ')
            i++;
        }
        i += 2; // move to end "*/"
        while (i < SQLText.Length && SQLText[i] == ' ')
          i++;
      }
      // Outside the mainframe dialect, global settings decide hold behaviour: dontCloseOnCommit
      // can only switch isHold on, while isHoldRB is always overwritten.
      if (IXLETEC.dialect != DIALECT.MAINFRAME)
      {
        if (IXLETEC.dontCloseOnCommit)
          isHold = true;
        isHoldRB = IXLETEC.dontCloseOnRB;
      }
      while (i < SQLText.Length && SQLText[i] == ' ')
        i++;
      if (i < SQLText.Length)
      {
        SQLText = SQLText.Substring(i);
        // A statement in "{call" form is a procedure call. When IXLETEC.lastCall is 26, a query
        // becomes a static procedure cursor and anything else becomes a dynamic cursor.
        if (SQLText.StartsWith("{call"))
        {
          if (IXLETEC.lastCall == 26)
          {
            if (statType == StatementType.query)
              statType = StatementType.staticProcedureCursor;
            else
              statType = StatementType.dynamicCursor;
          }
          else
            statType = StatementType.procedureCall;
        }
        return SQLText;
      }
      else return "";
    }

    /// <summary>
    /// Accepts a double-quoted token longer than one character, or a token starting with a letter,
    /// @, # or _ followed by letters, digits, @, #, $, _ or dots. For example, "EMP" and "E.X"
    /// pass, while "1A", "(" and "$X" fail.
    /// </summary>
    private bool isSQLIdent(string s)
    {
      int l = s.Length;
      if (l == 0) return false;
      if (l > 1 && s[0] == '"' && s[s.Length - 1] == '"')
        return true;
      char c = s[0];
      if (Char.IsLetter(c) || c == '@' || c == '#' || c == '_')
      {
        for (int i = 1; i < l; ++i)
        {
          c = s[i];
          if (!Char.IsLetterOrDigit(c) && c != '@' && c != '#' && c != '$' && c != '_' && c != '.')
            return false;
        }
        return true;
      }
      return false;
    }

    private bool isSQLKeyWord(string token)
    {

      // The match is case-sensitive, so callers must pass upper-cased tokens. addRowId uses it to
      // reject clause words such as WHERE as table aliases.
      switch (token)
      {
        //keywords preceding a join clause (partial list, non-reserved join clause keywords not included here)
        case "JOIN":
        case "INNER":
        case "CROSS":
        case "NATURAL":
        case "FULL":
        case "LEFT":
        case "RIGHT":
        case "OUTER":
        //other reserved keywords
        case "WHERE":
        case "GROUP":
        case "HAVING":
        case "ORDER":
        case "FOR":
        case "UNION":
        case "INTERSECT":
        case "MINUS":
        case "MODEL":
        case "WITH":
        case "TABLE":
          return true;
        default:
          return false;
      }
    }

    // Add the ROWID of a row into the SQL statement
    private string addRowId(string SQL)
    {
      // The row id is added at most once, and never for read-only cursors or for any DBMS other
      // than Oracle, PostgreSQL and DB2. Singleton statements are skipped except on Oracle or when
      // procob is set.
      if (rowIdAdded) return SQL;
      if (isSingleton && connection.dbmsType != DBMSType.DBMS_Oracle && !IXLETEC.procob) return SQL;
      if (IXLETEC.noWhereCurrent && (connection.dbmsType == DBMSType.DBMS_Postgres || connection.dbmsType == DBMSType.DBMS_MYSQL)) return SQL;
      try
      {
        if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
          return SQL;
        if (connection.dbmsType != DBMSType.DBMS_Oracle && connection.dbmsType != DBMSType.DBMS_Postgres && connection.dbmsType != DBMSType.DBMS_DB2)
          return SQL;
        string token;
        int selPos = 0;
        int selPosEnd = 0;
        // Leading "(" tokens, and RELEASE or SAVEPOINT statements up to their ";", are skipped, so
        // the check below sees the first word of the actual query.
        token = Util.parse(SQL, ref selPos, false).ToUpper();
        while (token == "(")
          token = Util.parse(SQL, ref selPos, false).ToUpper();
        while ((token == "RELEASE") || (token == "SAVEPOINT"))
        {
          token = Util.parse(SQL, ref selPos, false).ToUpper();
          while (token != ";" && token != "")
            token = Util.parse(SQL, ref selPos, false).ToUpper();
          token = Util.parse(SQL, ref selPos, false).ToUpper();
        }
        if (token == "SELECT")
        {
          bool star = false;
          while (SQL[selPos] == ' ')
            selPos++;
          // selStartPos marks the start of the select list; it is used later to qualify a leading
          // "*".
          int selStartPos = selPos;
          token = Util.parse(SQL, ref selPos, false).ToUpper();
          if (token == "*")
          {
            selPosEnd = selPos;
            star = true;
            token = Util.parse(SQL, ref selPos, false).ToUpper();
          }
          while (true)
          {
            if (token.Length == 0) return SQL;
            // DISTINCT or an aggregate anywhere before FROM means result rows have no single
            // source row, so the cursor is forced forward-only and read-only and the SQL is left
            // unchanged.
            if (token == "DISTINCT" || token == "COUNT" ||
                token == "SUM" || token == "AVG" || token == "MIN" || token == "MAX")
            {
              scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
              concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
              return SQL;
            }
            if (token == "FROM")
            {
              // The first token after FROM is the table. The next token replaces it when it is an
              // identifier and not a clause word, so "FROM EMP E WHERE" uses E and "FROM EMP
              // WHERE" keeps EMP.
              string fromTableOrAlias = Util.parse(SQL, ref selPos, false);
              token = Util.parse(SQL, ref selPos, false).ToUpper();
              if (isSQLIdent(token) && !isSQLKeyWord(token))
              {
                fromTableOrAlias = token;
              }
              bool selectFromJoin = false;
              // Scans the rest of the statement; WHERE and ORDER do not stop the scan, but any of
              // the words below marks a result that cannot carry one row id.
              while (token.Length > 0)
              {
                if (token == "JOIN")
                {
                  selectFromJoin = true;
                  break;
                }
                if (token == "GROUP")
                {
                  selectFromJoin = true;
                  break;
                }
                if (token == "HAVING")
                {
                  selectFromJoin = true;
                  break;
                }
                if (token == "UNION")
                {
                  selectFromJoin = true;
                  break;
                }
                if (token == "INTERSECT")
                {
                  selectFromJoin = true;
                  break;
                }
                if (token == "MINUS")
                {
                  selectFromJoin = true;
                  break;
                }
                if (token == "MODEL")
                {
                  selectFromJoin = true;
                  break;
                }
                token = Util.parse(SQL, ref selPos, false).ToUpper();
              }
              if (selectFromJoin)
              {
                scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
              }
              else
              {
                // The unmodified text is saved before the row-id column is inserted.
                OriginalSQL = SQL;
                string rowSpec = "ROWID AS MF__ROW__ID ";
                // Oracle and DB2 use ROWID, while PostgreSQL uses oid for held cursors and ctid
                // otherwise, cast to varchar.
                if (connection.dbmsType == DBMSType.DBMS_Postgres)
                  if (isHold)
                    rowSpec = "oid::varchar(39) AS MF__ROW__ID ";
                  else
                    rowSpec = "ctid::varchar(39) AS MF__ROW__ID ";
                // The column is inserted at selPosEnd and one character there is dropped. The star
                // is qualified only after that, because selStartPos lies before selPosEnd and so
                // stays valid. If the parser stops just past "*", "SELECT * FROM EMP" becomes
                // "SELECT EMP.*, EMP.ROWID AS MF__ROW__ID FROM EMP".
                if (isSQLIdent(fromTableOrAlias))
                {
                  SQL = SQL.Substring(0, selPosEnd) + ", " + fromTableOrAlias + "." + rowSpec + SQL.Substring(selPosEnd + 1);
                  if (star)
                    SQL = SQL.Substring(0, selStartPos) + fromTableOrAlias + "." + SQL.Substring(selStartPos);
                }
                else
                  SQL = SQL.Substring(0, selPosEnd) + ", " + rowSpec + SQL.Substring(selPosEnd + 1);
                // Setting rowIdAdded makes later calls return the SQL unchanged.
                rowIdAdded = true;
              }
              if (rowIdAdded)
                if (IXLETEC.optimizeAdoCursors == AdoCursorMode.OptimizedForceLock)
                {
                  String name;

                  switch (connection.dbmsType)
                  {
                    case DBMSType.DBMS_Oracle:
                      name = " WHERE ROWID = :0 FOR UPDATE NOWAIT";
                      break;
                    case DBMSType.DBMS_Postgres:
                      if (isHold)
                        name = " WHERE oid = oid(:rowid) FOR UPDATE NOWAIT";
                      else
                        name = " WHERE ctid = tid(:rowid) FOR UPDATE NOWAIT";
                      break;
                    default:
                      name = " WHERE ROWID = ?  FOR UPDATE NOWAIT";
                      break;
                  }
                  // Start searching for WHERE or ORDER from the beginning
                  selPos = 0;
                  int wherePos;
                  // wherePos keeps the position before each token, so the text is cut just before
                  // the first WHERE or ORDER and the lock clause is appended there; with neither
                  // word, it goes at the end. On Oracle, "... FROM EMP WHERE X=1" gives "... FROM
                  // EMP WHERE ROWID = :0 FOR UPDATE NOWAIT".
                  while (true)
                  {
                    wherePos = selPos;
                    token = Util.parse(SQL, ref selPos, false).ToUpper();
                    if (token.Length == 0) // End
                    {
                      lockSQL = SQL + name;
                      break;
                    }
                    if ((token == "WHERE") || (token == "ORDER"))
                    {
                      lockSQL = SQL.Substring(0, wherePos) + name;
                      break;
                    }
                  }
                }
              return SQL;
            }
            // selPosEnd trails one token behind, so when FROM is reached, it points just past the
            // last select-list item.
            selPosEnd = selPos;
            token = Util.parse(SQL, ref selPos, false).ToUpper();
          }
        }
      }
      catch (Exception ex) { this.errorHandler.ProcessException(ex, this); }
      // After an exception has been passed to errorHandler, the SQL is returned as it stood at
      // that point.
      return SQL;
    }
  }
}
