using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace WeldeTix
{
    public partial class Statement
    {
        /// <summary>
        /// Returns the SQL to run once any leading hint is consumed, or an empty string after
        /// setting an error on errorHandler or when nothing follows the hint. A WHERE_CURRENT_OF
        /// hint returns early with its rewritten statement. SQLText must hold a non-space
        /// character, because the first space scan and the scans after the cursor name and after
        /// each hint branch do not check the length. sqlda is read only for an H row reference in
        /// rowset mode.
        /// </summary>
        private String setCursorOptions(String SQLText, Error errorHandler, SQLDA sqlda)
        {
            // idx is the single read position in SQLText, used by all branches below.
            int idx = 0;

            while (SQLText[idx] == ' ') idx++;

            // Options are recognized only when the first non-space text is a comment; text without
            // one goes straight to the hold settings and statement-type check at the end.
            if (Util.matches(SQLText, idx, "/*"))
            {
                /* comment include */
                String opt;
                // A WHERE_CURRENT_OF hint carries the cursor name, then the section number of the
                // statement that opened the cursor, and makes this a positioned update.
                if (Util.matches(SQLText, idx, "/*WHERE_CURRENT_OF "))
                {
                    statType = StatementType.positionedUpdate;
                    idx += 19;
                    opt = Util.parse(SQLText, ref idx, true);
                    cursorName = opt;
                    opt = Util.parse(SQLText, ref idx, true);
                    // Int32.Parse throws on a non-numeric section token, and nothing in this
                    // method catches it.
                    relatedSection = Int32.Parse(opt);
                    // The related statement is looked up on the connection by progID, objectID and
                    // the parsed section.
                    relatedStatement = connection.FindStatement(progID, objectID, relatedSection);
                    // Without a related statement holding data there is no row to position on, so
                    // the error is recorded and the empty string is returned.
                    if (relatedStatement == null || !relatedStatement.HasData())
                    {
                        errorHandler.setSQLError(-16931, "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");
                        return "";
                    }
                    // && binds tighter than ||, so the row checks run when the mode is
                    // OptimizedDeferLockOnOktoReplace, or when the connection is neither
                    // DBMS_Oracle nor DBMS_DB2.
                    if (IXLETEC.optimizeAdoCursors == AdoCursorMode.OptimizedDeferLockOnOktoReplace ||
                        connection.dbmsType != DBMSType.DBMS_Oracle && connection.dbmsType != DBMSType.DBMS_DB2)
                    {
                        // These checks need a client-side result. A read-only related cursor, or
                        // one with no DataSet, yields -16929. The next check indexes Tables[0]
                        // with CurrentRow.
                        if (relatedStatement.concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY ||
                            relatedStatement.StatementDataSet == null)
                        {
                            errorHandler.setSQLError(-16929, "24000", "IDS_SQL_MSG_S16929");
                            return "";
                        }
                        else if (relatedStatement.CurrentRow < 0 || relatedStatement.CurrentRow >=
                            relatedStatement.StatementDataSet.Tables[0].Rows.Count)
                        {
                            // CurrentRow must index a row of Tables[0]: for a three-row table only
                            // 0 to 2 pass, and -1 or 3 yields this error.
                            errorHandler.setSQLError(-16931, "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");
                            return "";
                        }
                    }

                    // In rowset mode the hint may carry FOR_ROW followed by either L<n>, a literal
                    // row number, or an H token, meaning the value of the last host parameter in
                    // sqlda. FOR_ROW L3 sets nthRowInRowset to 3, and it stays 0 when FOR_ROW is
                    // absent.
                    if (IXLETEC.isRowsetCursor)
                    { /* look for rowset position, for related statement. Different to */
                        nthRowInRowset = 0;      /* this statement is not supported */
                        opt = Util.parse(SQLText, ref idx, true);
                        if (opt.Equals("FOR_ROW"))
                        {
                            opt = Util.parse(SQLText, ref idx, true);
                            if (opt.StartsWith("L"))
                            {
                                nthRowInRowset = Convert.ToInt32(opt.Substring(1));
                            }
                            else if (opt.StartsWith("H"))
                            {
                                // The H form takes the last SQLParam, so sqlda must hold at least
                                // one parameter, and its sqldata must convert to Int32.
                                int num_args = sqlda.SQLParams.Count;
                                SQLParam sqlhostvar = sqlda.SQLParams[num_args - 1];
                                nthRowInRowset = Convert.ToInt32(sqlhostvar.sqldata);
                            }
                        }
                    }

                    for (; idx < SQLText.Length; idx++)
                    {
                        if (Util.matches(SQLText, idx, "*/"))
                            break;
                    }
                    idx += 2; /* move past "*"/ */

                    String updSQL;
                    // For a server-side cursor on DBMS_MSSqlServer, the MAINFRAME or ACCESS
                    // usedbrm settings return the text after the hint as is. Otherwise everything
                    // from the last occurrence of cursorName onward is replaced by the related
                    // statement's cursorNameAtServer. For example, "UPDATE T SET A = 1 WHERE
                    // CURRENT OF C1" with cursor C1 becomes "UPDATE T SET A = 1 WHERE CURRENT OF "
                    // plus the server-side name.
                    if (relatedStatement.isServerSideCursor &&
                        relatedStatement.connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                    {
                        if (IXLETEC.usedbrm == USEDBRM.MAINFRAME || IXLETEC.usedbrm == USEDBRM.ACCESS)
                        {
                            updSQL = SQLText.Substring(idx);
                        }
                        else
                        {
                            // LastIndexOf is case-sensitive and any text after the cursor name is
                            // dropped, so the name must close the statement exactly as written in
                            // the hint.
                            updSQL = SQLText.Substring(idx, SQLText.LastIndexOf(cursorName) - idx) + relatedStatement.cursorNameAtServer;
                        }
                        return updSQL;
                    }

                    // For DBMS_Oracle, DBMS_Postgres and DBMS_DB2 connections the statement after
                    // the hint is returned without rewriting, WHERE CURRENT OF included.
                    if (connection.dbmsType == DBMSType.DBMS_Oracle || connection.dbmsType == DBMSType.DBMS_Postgres ||
                        connection.dbmsType == DBMSType.DBMS_DB2)
                        return SQLText.Substring(idx);

                    // The remaining path replaces WHERE CURRENT OF with a WHERE clause that
                    // matches the related statement's current row by value. The search runs on an
                    // uppercased copy starting after the hint, and it accepts a WHERE only when
                    // the next two tokens are CURRENT and OF, so an earlier WHERE inside a
                    // subquery is passed over.
                    bool foundWhereCurrentOf = false;
                    int wcoIdx = idx;
                    int lastindex = 0;
                    String UpperSQLText = SQLText.ToUpper();

                    /* find sub-string 'where current of' */
                    while (!foundWhereCurrentOf)
                    {
                        // Adding 6 skips WHERE and the character after it; on a mismatch the
                        // search restarts one character past that WHERE.
                        wcoIdx = UpperSQLText.IndexOf("WHERE", wcoIdx);
                        lastindex = wcoIdx;
                        wcoIdx += 6;
                        String current;
                        current = Util.parse(UpperSQLText, ref wcoIdx, true);
                        if (current != "CURRENT")
                        {
                            wcoIdx = lastindex + 1;
                            continue;
                        }
                        current = Util.parse(UpperSQLText, ref wcoIdx, true);
                        if (current == "OF")
                        {
                            foundWhereCurrentOf = true;
                            continue;
                        }
                        else
                        {
                            wcoIdx = lastindex + 1;
                            continue;
                        }
                    }
                    // Keeps the statement from after the hint through WHERE and the one character
                    // following it, dropping CURRENT OF and the cursor name. With idx 20 and WHERE
                    // at 50, the kept part spans indexes 20 to 55.
                    SQLText = SQLText.Substring(idx, lastindex + 6 - idx);

                    // Pads cmd.Parameters to paramCount so the key parameters added below start
                    // right after the statement's own parameters; idx is reused here as a counter.
                    for (idx = cmd.Parameters.Count; idx < paramCount; idx++)
                        cmd.Parameters.Add(cmd.CreateParameter());

                    // ppidx counts the key parameters added so far. With named parameters each one
                    // is named ParamPrefix plus paramCount + ppidx + 1, otherwise "?" marks it by
                    // position. With paramCount 2, the first is ParamPrefix followed by 3.
                    int ppidx = 0;
                    StringBuilder where = new StringBuilder();
                    // Without a primary key, the row is matched on all columns except those whose
                    // DataType is object.
                    if (relatedStatement.StatementDataSet.Tables[0].PrimaryKey.Length == 0)
                    {
                        foreach (System.Data.DataColumn col in relatedStatement.StatementDataSet.Tables[0].Columns)
                        {
                            if (col.DataType == typeof(object)) continue;
                            if (ppidx > 0)
                                where.Append(" and ");
                            // A nullable column gets "(col = p or (col is null and q is null))".
                            // This needs two parameters carrying the same current-row value, and
                            // it lets a NULL in the current row still match.
                            if (col.AllowDBNull)
                            {
                                where.Append("(" + col.ColumnName + " = " + (connection.NamedParams ? connection.ParamPrefix + (paramCount + ppidx + 1) : "?"));
                                System.Data.IDbDataParameter para = cmd.CreateParameter();
                                para.Direction = System.Data.ParameterDirection.Input;
                                para.ParameterName = connection.NamedParams ? connection.ParamPrefix + (paramCount + ppidx + 1) : "";
                                // Each value is taken from the related statement's current row by
                                // the column's ordinal.
                                para.Value = relatedStatement.StatementDataSet.Tables[0].Rows[((int)relatedStatement.CurrentRow)][col.Ordinal];
                                // Overwrites a slot already present at this position and appends
                                // otherwise, so slots left from an earlier rewrite are reused
                                // rather than duplicated.
                                if (paramCount + ppidx >= cmd.Parameters.Count)
                                    cmd.Parameters.Add(para);
                                else
                                    cmd.Parameters[paramCount + ppidx] = para;
                                ppidx++;

                                where.Append(" or (" + col.ColumnName + " is null and " + (connection.NamedParams ? connection.ParamPrefix + (paramCount + ppidx + 1) : "?") + " is null))");
                                para = cmd.CreateParameter();
                                para.Direction = System.Data.ParameterDirection.Input;
                                para.ParameterName = connection.NamedParams ? connection.ParamPrefix + (paramCount + ppidx + 1) : "";
                                para.Value = relatedStatement.StatementDataSet.Tables[0].Rows[((int)relatedStatement.CurrentRow)][col.Ordinal];
                                if (paramCount + ppidx >= cmd.Parameters.Count)
                                    cmd.Parameters.Add(para);
                                else
                                    cmd.Parameters[paramCount + ppidx] = para;
                                ppidx++;
                            }
                            else
                            {
                                where.Append(col.ColumnName + " = " + (connection.NamedParams ? connection.ParamPrefix + (paramCount + ppidx + 1) : "?"));
                                System.Data.IDbDataParameter para = cmd.CreateParameter();
                                para.Direction = System.Data.ParameterDirection.Input;
                                para.ParameterName = connection.NamedParams ? connection.ParamPrefix + (paramCount + ppidx + 1) : "";
                                para.Value = relatedStatement.StatementDataSet.Tables[0].Rows[((int)relatedStatement.CurrentRow)][col.Ordinal];
                                if (paramCount + ppidx >= cmd.Parameters.Count)
                                    cmd.Parameters.Add(para);
                                else
                                    cmd.Parameters[paramCount + ppidx] = para;
                                ppidx++;
                            }
                        }
                    }
                    else
                    {
                        // With a primary key, only its columns are compared, one "col = p" term
                        // each, joined by and.
                        foreach (System.Data.DataColumn col in relatedStatement.StatementDataSet.Tables[0].PrimaryKey)
                        {
                            if (ppidx > 0)
                                where.Append(" and ");
                            where.Append(col.ColumnName + " = " + (connection.NamedParams ? connection.ParamPrefix + (paramCount + ppidx + 1) : "?"));
                            System.Data.IDbDataParameter para = cmd.CreateParameter();
                            para.Direction = System.Data.ParameterDirection.Input;
                            para.ParameterName = connection.NamedParams ? connection.ParamPrefix + (paramCount + ppidx + 1) : "";
                            para.Value = relatedStatement.StatementDataSet.Tables[0].Rows[((int)relatedStatement.CurrentRow)][col.Ordinal];
                            if (paramCount + ppidx >= cmd.Parameters.Count)
                                cmd.Parameters.Add(para);
                            else
                                cmd.Parameters[paramCount + ppidx] = para;
                            ppidx++;
                        }
                    }

                    // Appending the conditions to the text ending in WHERE completes the
                    // statement. For example, key column ID without named parameters gives "...
                    // WHERE ID = ?".
                    SQLText = SQLText + where;
                    return SQLText;
                }
                else if (Util.matches(SQLText, idx, "/*DECTEMPTAB "))
                {
                    /* Declared Temporary Table */
                    statType = StatementType.nonQuery;
                    idx += 13;
                    opt = Util.parse(SQLText, ref idx, true);
                    tempTableName = opt;
                    opt = Util.parse(SQLText, ref idx, true);
                    onCommitOption = opt;
                    for (; idx < SQLText.Length; idx++)
                    {
                        if (Util.matches(SQLText, idx, "*/"))
                            break;
                    }
                    isTempTable = true;
                }
                else if (Util.matches(SQLText, idx, "/*INSERT_FOR "))
                {
                    /* array insert  */
                    statType = StatementType.nonQuery;
                    idx += 13;
                    opt = Util.parse(SQLText, ref idx, true);
                    // TryParse leaves literalArraySize at 0 when the token is not a number, rather
                    // than throwing.
                    Int32.TryParse(opt, out literalArraySize);
                    for (; idx < SQLText.Length; idx++)
                    {
                        if (Util.matches(SQLText, idx, "*/"))
                            break;
                    }
                }
                else
                { /* we now expect fo put parse cursor into comment */
                    idx += 3;
                    cursorName = Util.extractString(SQLText, ref idx);
                    while (SQLText[idx] == ' ') idx++;
                }

                while (SQLText[idx] == ' ') idx++;

                while (idx < SQLText.Length && !Util.matches(SQLText, idx, "*/"))
                {
                    opt = Util.parse(SQLText, ref idx, true);
                    String optUpper = opt.ToUpper();
                    switch (optUpper)
                    {
                        case "CLASS":
                        case "METHOD":
                        case "INSTANCE":
                            // CLASS, METHOD and INSTANCE all mark an object cursor.
                            isObjectCursor = true;
                            break;
                        case "INSENSITIVE":
                            sensitivity = StatementSensitivity.SQL_INSENSITIVE;
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_STATIC;
                            break;
                        case "SENSITIVE":
                            sensitivity = StatementSensitivity.SQL_SENSITIVE;
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN;
                            break;
                        case "SCROLL":
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_SCROLL;
                            // SCROLL, KEYSET, DYNAMIC, STATIC and DATASET also set isScrollCursor
                            // on IXLETEC, which nothing in this method resets.
                            IXLETEC.isScrollCursor = true;
                            break;
                        case "HOLD":
                            isHold = true;
                            break;
                        case "READONLY":
                            concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                            break;
                        case "UPDATE":
                        case "LOCK":
                            concurrencyMode = StatementConcurrency.SQL_CONCUR_LOCK;
                            break;
                        case "RETURN":
                            // RETURN takes effect only on a context connection and is ignored
                            // otherwise.
                            if (connection.isContextConnection)
                            {
                                isReturn = true;
                            }
                            break;
                        case "OPTIMISTIC":
                        case "OPTCCVAL":
                            concurrencyMode = StatementConcurrency.SQL_CONCUR_VALUES;
                            break;
                        case "OPTCC":
                            concurrencyMode = StatementConcurrency.SQL_CONCUR_ROWVER;
                            break;
                        case "FORWARD":
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                            break;
                        case "KEYSET":
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN;
                            IXLETEC.isScrollCursor = true;
                            break;
                        case "DYNAMIC":
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_DYNAMIC;
                            IXLETEC.isScrollCursor = true;
                            break;
                        case "STATIC":
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_STATIC;
                            IXLETEC.isScrollCursor = true;
                            break;
                        case "FASTFORWARD":
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
                            break;
                        case "DATASET":
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_DATASET;
                            IXLETEC.isScrollCursor = true;
                            break;
                        case "ROWSET":
                            if (IXLETEC.dialect == DIALECT.MAINFRAME)
                            {
                                // ROWSET is honored only in the MAINFRAME dialect; it sets the
                                // flag that WHERE_CURRENT_OF hints read to decide on FOR_ROW
                                // parsing.
                                IXLETEC.isRowsetCursor = true;
                            }
                            break;
                    }
                    while (idx < SQLText.Length && SQLText[idx] == ' ') idx++;
                }
                idx = idx + 2;

                while (idx < SQLText.Length && SQLText[idx] == ' ') idx++;
            }

            // Outside the MAINFRAME dialect, dontCloseOnCommit can only turn isHold on, so a HOLD
            // option still counts, while isHoldRB takes dontCloseOnRB either way.
            if (IXLETEC.dialect != DIALECT.MAINFRAME)
            {
                /* emulate cursor hold on rollback */
                if (IXLETEC.dontCloseOnCommit)
                    isHold = true;
                isHoldRB = IXLETEC.dontCloseOnRB;
            }

            while (idx < SQLText.Length && SQLText[idx] == ' ') idx++;
            // Text left after the hint and spaces is the statement to run.
            if (idx < SQLText.Length)
            {
                SQLText = SQLText.Substring(idx);
                // An escape-syntax "{call" statement is typed as a procedure call. When
                // IXLETEC.lastCall is 26 it becomes a procedure cursor instead:
                // staticProcedureCursor if statType is still statementUnknown, dynamicCursor
                // otherwise.
                if (SQLText.StartsWith("{call"))
                {
                    /* this path only for CALL statement */
                    if (IXLETEC.lastCall == 26)
                    {
                        if (statType == StatementType.statementUnknown)
                            statType = StatementType.staticProcedureCursor;
                        else
                            statType = StatementType.dynamicCursor;
                    }
                    else
                        statType = StatementType.procedureCall;
                }

                return SQLText;
            }
            else
                return "";
        }

        /// <summary>
        /// Accepts a double-quoted name of two or more characters as is. Otherwise the first
        /// character must be a letter, @, # or _, and later ones may also be digits, $ or a dot. So
        /// "t1", "s.t" and "#tmp" pass, while "1t", "$x" and the empty string do not.
        /// </summary>
        private bool isSQLIdent(String s)
        {
            int len = s.Length;
            if (len == 0)
                return false;
            if (len > 1 && s[0] == '"' && s[s.Length - 1] == '"')
                return true;
            char ch = s[0];
            if (Char.IsLetter(ch) || ch == '@' || ch == '#' || ch == '_')
            {
                for (int i = 1; i < len; i++)
                {
                    ch = s[i];
                    if (!Char.IsLetterOrDigit(ch) && ch != '@' &&
                        ch != '#' && ch != '$' && ch != '_' && ch != '.')
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares case-sensitively against uppercase words, so tokens must be uppercased first,
        /// as addRowId does.
        /// </summary>
        private bool isSQLKeyWord(String token)
        {
            switch (token)
            {
                case "WHERE":
                case "JOIN":
                case "GROUP":
                case "ORDER":
                case "HAVING":
                case "UNION":
                case "INTERSECT":
                case "MINUS":
                case "MODEL":
                case "WITH":
                case "INNER":
                case "FOR":
                case "CROSS":
                case "NATURAL":
                case "FULL":
                case "LEFT":
                case "RIGHT":
                case "OUTER":
                case "TABLE":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns SQL with a row-id column added to the select list, or unchanged when no rewrite
        /// applies, and sets rowIdAdded after rewriting so a second call does nothing. Queries
        /// found unsuitable are switched to forward-only, read-only instead.
        /// </summary>
        private String addRowId(String SQL)
        {
            // Skips when already rewritten, and for singleton statements unless the connection is
            // DBMS_Oracle or IXLETEC.procob is set.
            if (rowIdAdded || (isSingleton && connection.dbmsType != DBMSType.DBMS_Oracle && !IXLETEC.procob))
                return SQL;

            // With noWhereCurrent set, DBMS_Postgres and DBMS_MYSQL connections get no row id.
            if (IXLETEC.noWhereCurrent)
                if (connection.dbmsType == DBMSType.DBMS_Postgres ||
                    connection.dbmsType == DBMSType.DBMS_MYSQL)
                    return SQL;

            // Any exception is passed to errorHandler.ProcessException, and SQL is returned as it
            // stood at that point.
            try
            {
                int idx = 0;
                // Only non-read-only cursors on DBMS_Oracle, DBMS_Postgres and DBMS_DB2 are
                // rewritten; all others fall through to return SQL unchanged.
                if (concurrencyMode != StatementConcurrency.SQL_CONCUR_READ_ONLY)
                {
                    if (connection.dbmsType == DBMSType.DBMS_Oracle || connection.dbmsType == DBMSType.DBMS_Postgres ||
                        connection.dbmsType == DBMSType.DBMS_DB2)
                    {
                        int idxstart = 0;
                        int rowpos = 0;
                        String token;
                        // Leading opening parentheses are skipped so a parenthesized SELECT is
                        // still recognized.
                        token = Util.parse(SQL, ref idx, false).ToUpper();
                        while (token == "(")
                            token = Util.parse(SQL, ref idx, false).ToUpper();

                        // RELEASE or SAVEPOINT statements are skipped token by token up to their
                        // ";" or the end of the text, and the token after that is read.
                        while (token == "RELEASE" || token == "SAVEPOINT")
                        {
                            token = Util.parse(SQL, ref idx, false).ToUpper();
                            while (token != ";" && token != "")
                                token = Util.parse(SQL, ref idx, false).ToUpper();
                            token = Util.parse(SQL, ref idx, false).ToUpper();
                        }
                        // Only a SELECT is rewritten; other statements return unchanged.
                        if (token == "SELECT")
                        {
                            bool star = false;
                            while (SQL[idx] == ' ') idx++;
                            // startidx marks the start of the select list, where an alias prefix
                            // is put before "*".
                            int startidx = idx;
                            token = Util.parse(SQL, ref idx, false).ToUpper();
                            // For SELECT *, the insertion point is right after the star; otherwise
                            // rowpos follows the tokens read in the loop.
                            if (token == "*")
                            {
                                rowpos = idx;
                                star = true;
                                token = Util.parse(SQL, ref idx, false).ToUpper();
                            }
                            // Walks the select list until FROM. rowpos holds idx from before the
                            // current token was read, so at FROM it marks the end of the last
                            // select-list token. Reaching the end of the text without FROM returns
                            // SQL unchanged.
                            while (true)
                            {
                                if (token.Length == 0)
                                    return SQL;
                                // DISTINCT, or any of these aggregate names matched as a whole
                                // token in the select list, sets the cursor forward-only and
                                // read-only and adds no row id.
                                if (token == "DISTINCT" || token == "COUNT" || token == "SUM" || token == "AVG"
                                                        || token == "MIN" || token == "MAX")
                                {
                                    scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                                    concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                                    return SQL;
                                }
                                if (token == "FROM")
                                {
                                    // alias starts as the token after FROM, normally the table
                                    // name. It is replaced by the next token when that token,
                                    // uppercased, is an identifier and not a keyword, so "FROM EMP
                                    // E" gives E and "FROM EMP WHERE" keeps EMP.
                                    String alias = Util.parse(SQL, ref idx, false);
                                    token = Util.parse(SQL, ref idx, false).ToUpper();
                                    if (isSQLIdent(token) && !isSQLKeyWord(token))
                                        alias = token;
                                    bool gttn = false;
                                    // Scans every remaining token, so JOIN, GROUP, HAVING, UNION,
                                    // INTERSECT, MINUS or MODEL anywhere after FROM, even in a
                                    // subquery, makes the cursor forward-only and read-only
                                    // instead of adding a row id.
                                    while (token.Length > 0)
                                    {
                                        if (token == "JOIN")
                                        {
                                            gttn = true;
                                            break;
                                        }
                                        else if (token == "GROUP")
                                        {
                                            gttn = true;
                                            break;
                                        }
                                        else if (token == "HAVING")
                                        {
                                            gttn = true;
                                            break;
                                        }
                                        else if (token == "UNION")
                                        {
                                            gttn = true;
                                            break;
                                        }
                                        else if (token == "INTERSECT")
                                        {
                                            gttn = true;
                                            break;
                                        }
                                        else if (token == "MINUS")
                                        {
                                            gttn = true;
                                            break;
                                        }
                                        else if (token == "MODEL")
                                        {
                                            gttn = true;
                                            break;
                                        }
                                        token = Util.parse(SQL, ref idx, false).ToUpper();
                                    }
                                    if (gttn)
                                    {
                                        scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                                        concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                                    }
                                    else
                                    {
                                        // Stores the statement's SQLText field, not the SQL
                                        // argument, in OriginalSQL before the rewrite.
                                        OriginalSQL = SQLText;
                                        String rowId = "ROWID AS MF__ROW__ID ";
                                        // Postgres gets oid for held cursors and ctid otherwise,
                                        // each cast to varchar(39); other types use ROWID.
                                        if (connection.dbmsType == DBMSType.DBMS_Postgres)
                                        {
                                            if (isHold)
                                                rowId = "oid::varchar(39) AS MF__ROW__ID ";
                                            else
                                                rowId = "ctid::varchar(39) AS MF__ROW__ID ";
                                        }
                                        // The insertion drops the single character at rowpos, for
                                        // which rowId's trailing space stands in. When rowpos sits
                                        // on the space after the star, "SELECT * FROM EMP E" on
                                        // Oracle becomes "SELECT E.*, E.ROWID AS MF__ROW__ID FROM
                                        // EMP E", with the star qualified as well.
                                        if (isSQLIdent(alias))
                                        {
                                            SQL = SQL.Substring(0, rowpos) + ", " + alias + "." + rowId + SQL.Substring(rowpos + 1);
                                            if (star)
                                                SQL = SQL.Substring(0, startidx) + alias + "." + SQL.Substring(startidx);
                                        }
                                        else
                                        {
                                            SQL = SQL.Substring(0, rowpos) + ", " + rowId + SQL.Substring(rowpos + 1);
                                        }
                                        rowIdAdded = true;
                                    }

                                    // With OptimizedForceLock, lockSQL repeats the rewritten query
                                    // up to its first WHERE or ORDER token and appends a row-id
                                    // lookup with FOR UPDATE NOWAIT. The placeholder is :0 for
                                    // Oracle, :rowid wrapped in oid() or tid() for Postgres to
                                    // match the column chosen above, and ? otherwise.
                                    if (rowIdAdded && IXLETEC.optimizeAdoCursors == AdoCursorMode.OptimizedForceLock)
                                    {
                                        string Lock;
                                        switch (connection.dbmsType)
                                        {
                                            case DBMSType.DBMS_Oracle:
                                                Lock = " WHERE ROWID = :0 FOR UPDATE NOWAIT";
                                                break;
                                            case DBMSType.DBMS_Postgres:
                                                if (isHold)
                                                    Lock = " WHERE oid = oid(:rowid) FOR UPDATE NOWAIT";
                                                else
                                                    Lock = " WHERE ctid = tid(:rowid) FOR UPDATE NOWAIT";
                                                break;
                                            default:
                                                Lock = " WHERE ROWID = ?  FOR UPDATE NOWAIT";
                                                break;
                                        }

                                        idx = 0;
                                        int idxLast;
                                        do
                                        {
                                            // idxLast is the position before the current token, so
                                            // the cut falls just before WHERE or ORDER; with
                                            // neither, the lock clause follows the whole query.
                                            // "SELECT A, ROWID AS MF__ROW__ID FROM T ORDER BY A"
                                            // on Oracle gives lockSQL ending at FROM T, then the
                                            // lock clause.
                                            idxLast = idx;
                                            token = Util.parse(SQL, ref idx, false).ToUpper();
                                            if (token.Length == 0)
                                            {
                                                lockSQL = SQL + Lock;
                                                return SQL;
                                            }
                                        } while (token != "WHERE" && token != "ORDER");
                                        lockSQL = SQL.Substring(0, idxLast) + Lock;
                                    }

                                    return SQL;
                                }
                                rowpos = idx;
                                token = Util.parse(SQL, ref idx, false).ToUpper();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                errorHandler.ProcessException(e, this);
            }

            // Reached for read-only cursors, other DBMS types, non-SELECT statements and after an
            // exception.
            return SQL;
        }
    }
}
