using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using MFUncLib;
using QuabeVex.OpenESQL;
using COBOLKey = MFFileHandling.COBOLKey;
using KeyField = MFFileHandling.KeyField;
using System.Runtime.InteropServices;
namespace WeldeTix
{
// ================================================================
// &CLASS-NAME:  Statement
// &PURPOSE:     internal state of an SQL statement
// =================================================================
[ComVisible(false)]
public partial class Statement
{
    /// <summary>
    /// Set to procedureCall by reformatDynamicCall; CorrectVarIndex only remaps indexes for
    /// procedure calls and static procedure cursors.
    /// </summary>
    public StatementType statType;
    public string  SQLText;
    public string  OriginalSQL;

	/* for snc only */
    private const string procNameMarker = "#@$#@$#@$#@$";


    /// <summary>
    /// Set by checkInsertUpdateDelete when the statement's first token is DELETE; nothing in this
    /// class clears it.
    /// </summary>
    private bool isDelete;

    public IDbCommand cmd;
    public IDbCommand lockCmd;
    public IDbCommand aux_cmd;

    public string cursorName;
    public bool	badData;
    public bool	isObjectCursor;
    public bool	isHold;
    public bool	isHoldRB;
    public bool	isReturn;
    public bool	isplsql;
    public bool	isSingleton;
    public bool	isSqlClient;

    public IDataReader	    DataReader;
    public IDataReader	    CursorDataReader;
    public IDataReader      LockDataReader;
    public IDbDataAdapter   DataAdapter;
    public DataSet	    StatementDataSet;

    public int		NumRows;
	private bool isInsertUpdateDelete;
    private Connection	connection;
    public int		CurrentRow;
    internal int	rowsetStart;
    public int		blockRow;
    public int		Rownum;

    public int		useCount;
	public int		totalRowCount;
	public int		zeroRowCount;
	public int		openRowCount;
	public int		maxRowCount;
    public int		minRowCount;
	public int		maxCount;
    public int		minCount;

    public bool		isPrepared;
    private bool	needsPrepare;
    public int		lastUse;
    public bool	canPurge;
    internal DataTable     resultSetMetadata;


	/* for snc only */
     internal Statement	relatedStatement;
     public string	progID;
     internal int	objectID;
     internal short	section;
     /// <summary>
     /// Count of markers found by replaceParamMarkers; it is reset there only when not preparing,
     /// and setParameterProperties skips the server lookup when it is zero.
     /// </summary>
     private int	paramCount;
     private bool[]	rowDeleted;
     /// <summary>
     /// One character per parameter position (for example R, I, O, B, N, D), built by
     /// reformatDynamicCall and stored by setParamModes.
     /// </summary>
     public string	paramModes;
     /// <summary>
     /// One Y or N per parameter, set by setParamModes or setParameterProperties;
     /// setParameterProperties sets it to null when server date detection does not apply.
     /// </summary>
     public string	paramDateTimeFlag;
     /// <summary>
     /// Parameter names indexed by mode position, padded with empty strings so that a name lines up
     /// with the mode character written just before it.
     /// </summary>
     private ArrayList	paramNames;
     private bool	useSQLServerScalar;
     private bool      useOracleScalar;
     private IDataParameter resultParam;


    public DataTable	bindingTable;
    private WeldeTix	IXLETEC;
    /* for snc only */
     private Error	errorHandler;

    internal bool	isServerSideCursor;
    public int	cursorHandle;
    public int	statementHandle;
    public bool	forceClose;

    private string	parameterString;

    private int		scrollParamValue;
    private int		ccParamValue;

    public string	cursorNameAtServer;
    private bool	cursorNameSetAtServer;


    public string	tempTableName;
    public string	onCommitOption;
    internal bool	isTempTable;

	/* for snc only */
     internal int	previousBlockFetchSize;
     internal int	pgOffEndAdj;
     internal int	pgBeforeStartAdj;
     internal int	fetchRelativeOffset;
     internal int	nthRowInRowset;
     internal bool	isAtomic;
     internal int	callSequenceNo;
     internal int	relatedSection;
     internal bool	rowIdAdded;
     internal bool	rowIdBound;
     internal bool	lockRowIdBound;
     internal bool	hasNoWait;
     internal int	rowsFetched;
     internal string	lockSQL;
     internal bool	isOracleReturning;


    /*
    //--------------------------------
    // &FUNCTION:	getDbType
    // &PURPOSE:	Convert a .NET type into a DbType
    // &RETURN CODE:	DbType
    // ---------------------------------
    */
    public static DbType getDbType(Type t)
    {
	    // Matches on Type.Name, the simple name without namespace, so any type whose name is not
	    // listed falls through to DbType.Object.
	    switch (t.Name)
	    {
	    default:
		    return DbType.Object;
	    case "Boolean":
		    return DbType.Boolean;
	    case "Byte":
		    return DbType.Byte;
	    case "SByte":
		    return DbType.Int16;
	    case "Int16":
		    return DbType.Int16;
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
    }
	/// <summary>
	/// Only the first token decides the result, compared case-insensitively; for example "delete
	/// from t" returns true and also sets isDelete.
	/// </summary>
	private bool checkInsertUpdateDelete(string SQLText) {
		
		int pos = 0;
		int len = SQLText.Length;
		string tok = Util.parse(SQLText, ref  pos, true);
		switch (tok.ToUpper())
		{
			case "INSERT":
			case "UPDATE":
				return true;

			case "DELETE":
				isDelete = true; 
				return true;

			default:
				return false;
		}
	}

	/*
	//--------------------------------
	// &FUNCTION:	parseParam
	// &PURPOSE:	Determine if an SQL token is a parameter (host variable or ? marker)
	// &RETURN CODE:	bool
	// &NOTES:	Word IN or OUT either side of token means to annotate
					parameter mode.
	// ---------------------------------
	*/
    private bool parseParam(Util parser, ref int count,
				StringBuilder	stat,
				StringBuilder	opts,
        bool isResult)
    {
	// isAnnotation stays true unless a CURSOR keyword on a non-Oracle connection means the
	// parameter must not be written into the call text.
	bool	isAnnotation = true;
	string	paramToken = "?";
	bool	foundParam = false;

	// A brace-enclosed parameter is copied token by token up to and including the closing brace,
	// and the whole text replaces the default "?" marker.
	if (parser.option("{"))
	{
	    StringBuilder	nestedExpr = new StringBuilder();

	    nestedExpr.Append("{");
	    while (parser.Token != "}")
	    {
		nestedExpr.Append(parser.accept());
	    }
	    nestedExpr.Append(parser.accept());	// final }
	    paramToken = nestedExpr.ToString();
	    foundParam = true;
	}
	else
	{
	    // Without a brace the token must be a host variable for the parameter to count.
	    foundParam = parser.optionHostVar();
	}

	if (foundParam)
	{
	    // The result parameter of "{:r = call ...}" only adds R to the mode string; nothing goes
	    // into the call text and count does not change.
	    if (isResult) {
		    opts.Append("R");
		    return true;
		    }
	    // The mode keyword follows the parameter; IN/INPUT give I, OUT/OUTPUT give O, INOUT gives
	    // B, and a missing keyword defaults to I.
	    switch (parser.option(new string[] { "IN", "INPUT", "OUT", "OUTPUT", "INOUT", "CURSOR"}))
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
	    case 5:
		if (connection.dbmsType == DBMSType.DBMS_Oracle)
		{
		    opts.Append("U");
		}
		else
		{
		    isAnnotation = false;
		}
		break;
	    default:		// not IN,OUT,BOTH
		opts.Append("I");
		break;
	    }

	    // The first written parameter opens the argument list with "(" and later ones are
	    // separated by ",", so two parameters produce "(?,?" and the caller closes the list.
	    if (isAnnotation)
	    {
		// with an annotation prefix, there is always a list '('

		if (count <= 0)
		{
		    stat.Append("(");
		}
		else
		{
		    stat.Append(",");
		}
		stat.Append(paramToken);
		count++;
	    }
	    return true;
	}
	return false;
    }

    private string reformatDynamicCall(string str,
				 bool		namedParams,
				 string		paramPrefix)
    {
	Util parser = Util.InitParser(str);
	StringBuilder	stat = new StringBuilder();
	StringBuilder	opts = new StringBuilder("/*");

	// Text that does not start with "{" is returned unchanged, and statType is left alone.
	if (!parser.option("{"))
	{
	    return str;
	}

	int count = 0;

	if (parseParam(parser, ref count, stat, opts, true))
	{
	    parser.accept("=");		// consume =
	    parser.accept("CALL");
	    stat.Append("{?=call ");
	}
	else if (parser.option("CALL"))
	{
	    stat.Append("{call ");
	}

	// The token after CALL is copied as the procedure name.
	stat.Append(parser.Token);
	parser.acceptSQLIdent();

	// option() is used rather than accept(), so a missing "(" is tolerated.
	parser.option("(");		// the API does allow the ( to be omitted.

	count = 0;
	string tok = parser.Token;
	if (tok != ")" && tok != "}")
	{
	    while (true)
	    {
		if (parseParam(parser, ref count, stat, opts, false))
		{
		    if (parser.option(","))
		    {
			continue;
		    }
		    break;
		}

		// A token that is not a parameter is either a parameter name in "name = :x" form or
		// literal text to copy into the call.
		string token = parser.accept();

		if (parser.option("=") &&
		    parseParam(parser, ref count, stat, opts, false))
		{
		    // name = ?

		    opts.Append("[");
		    // The name is written after that parameter's mode letter, e.g. "I[name]", which is the
		    // layout setParamModes expects.
		    opts.Append(token);
		    opts.Append("]");

		    if (parser.option(","))
		    {
			continue;
		    }
		    break;
		}

		// token was param name, so append it to statement
		stat.Append(token);

		if (parser.option(","))
		{
		    continue;
		}
		break;
	    }
	}

	parser.option(")");
	parser.accept("}");

	// The closing parenthesis is only needed if parseParam opened a list.
	if (count > 0)
	{
	    stat.Append(")");
	}
	stat.Append("}");
	opts.Append("*/");    // end of mode string
	opts.Append(stat);

	// ensure the SQL statement is re-executed every time
	// otherwise we lose the parameter binding 
	statType = StatementType.procedureCall;

	return opts.ToString();
    }

    /*
    //--------------------------------
    // &FUNCTION:	replaceParamMarkers
    // &PURPOSE:	Convert numeric parameter markers to MSQL style @1 markers
    // &RETURN CODE:	string formatted SQL string converted to C# style 
    // &NOTES:
    // ---------------------------------
    */
    private string replaceParamMarkers(string str,
				 bool		namedParams,
				 string		paramPrefix,
				 SQLDA		sqlda,
				 bool		forPrepare,
				 StatementType statType)
    {
    // Example with namedParams true and prefix "@": "WHERE a = ? AND b = {COL.ORIGINAL}" becomes
    // "WHERE a = @1 AND b = @2", and an SQLParam for COL with the Original row version is inserted
    // at index 1.
    StringBuilder result = new StringBuilder();
    StringBuilder sqlname = null;

    char quote = ' ';
    bool inQuotes = false;
    bool inColumnName = false;
    bool inComment = false;
    // When preparing, markers become the literal '1' and the count from the earlier pass is kept.
    if (!forPrepare)
          paramCount = 0;

    int pos = 0;
    int strLen = str.Length;

    /* Strip "/*...* / at head of string, if present */
    for (/*NOTHING*/; pos < strLen && Char.IsWhiteSpace(str[pos]); pos++) ;
    if (pos < strLen - 1 && str[pos] == '/' && str[pos+1] == '*')
    {
	pos += 1;
	for (/*NOTHING*/; pos < strLen - 1; pos++)
	{
	    if (str[pos] == '*' && str[pos+1] == '/')
	    {
		pos += 2;
		break;
	    }
	}
    }

    for (/*NOTHING*/; pos < strLen && Char.IsWhiteSpace(str[pos]); pos++) ;
    if (pos < strLen - 1 && str[pos] == '/' && str[pos+1] == '*')
    {
	pos += 1;
	for (/*NOTHING*/; pos < strLen - 1; pos++)
	{
	    if (str[pos] == '*' && str[pos+1] == '/')
	    {
		pos += 2;
		break;
	    }
	}
    }

    for (/*NOTHING*/; pos < strLen && Char.IsWhiteSpace(str[pos]); pos++) ;
    /* found the start of the SQL */
    if (pos < strLen && str[pos] == '{')
    {
	pos += 1;
    }

    for (/*NOTHING*/; pos < strLen && Char.IsWhiteSpace(str[pos]); pos++) ;

    // Everything skipped above is copied unchanged ahead of the rewritten body.
    result.Append(str, 0, pos);
    while (pos < strLen)
    {
        char ch = str[pos++];

        if (inComment)
        {
            result.Append(ch);
            if (ch == '*')
            {
                if (pos >= strLen)
                    break;
                ch = str[pos++];
                result.Append(ch);
                if (ch == '/')
                    inComment = false;
            }
        }
        else if (inColumnName)
        {
            // Characters between "{" and "}" form a column name for a data-table-bound parameter
            // instead of being copied to the output.
            if (ch == '}')
            {
                inColumnName = false;

                if (!forPrepare)
                {
                    SQLParam sqlpar = new SQLParam();
                    sqlpar.sqlcolname = sqlname.ToString();
                    sqlpar.sqlcolversion = DataRowVersion.Current;
                    string colname = sqlpar.sqlcolname.ToUpper();
                    // A row-version suffix is removed from the name and chosen as the version;
                    // ".ORIGINAL" and ".PROPOSED" are 9 characters, ".CURRENT" and ".DEFAULT" are
                    // 8, and no suffix means Current.
                    if (colname.EndsWith(".ORIGINAL"))
                    {
                        sqlpar.sqlcolversion = DataRowVersion.Original;
                        sqlpar.sqlcolname =
                            sqlpar.sqlcolname.Substring(0,
                                                    sqlpar.sqlcolname.Length-9);
                    }
                    else if (colname.EndsWith(".CURRENT"))
                    {
                        sqlpar.sqlcolversion = DataRowVersion.Current;
                        sqlpar.sqlcolname =
                            sqlpar.sqlcolname.Substring(0,
                                                    sqlpar.sqlcolname.Length-8);
                    }
                    else if (colname.EndsWith(".DEFAULT"))
                    {
                        sqlpar.sqlcolversion = DataRowVersion.Default;
                        sqlpar.sqlcolname =
                            sqlpar.sqlcolname.Substring(0,
                                                    sqlpar.sqlcolname.Length-8);
                    }
                    else if (colname.EndsWith(".PROPOSED"))
                    {
                        sqlpar.sqlcolversion = DataRowVersion.Proposed;
                        sqlpar.sqlcolname =
                            sqlpar.sqlcolname.Substring(0,
                                                    sqlpar.sqlcolname.Length-9);
                    }
                    // paramCount was already increased at "{", so paramCount-1 is this marker's
                    // zero-based position in the list.
                    sqlda.SQLParams.Insert(paramCount-1,sqlpar);
                    // sqld counts the added entry; if it now exceeds sqln, sqln is raised to
                    // match, otherwise while sqln is still larger the last list entry is removed
                    // so that the insert does not lengthen the list.
                    sqlda.sqld++;
                    if (sqlda.sqld > sqlda.sqln)
                    {
                        sqlda.sqln++;
                    }
                    else
                        if (sqlda.sqln > sqlda.sqld)
                        {
                            sqlda.SQLParams.RemoveAt(sqlda.SQLParams.Count-1);
                        }
                }
            }
            else
            {
                if (!forPrepare)
                    sqlname.Append(ch);
            }
        }
        else
        {
            switch (ch)
            {
            case '"':
            case '\'':
                // Only the quote character that opened a literal can close it, so an apostrophe
                // inside a double-quoted name does not end it.
                if (!inQuotes)
                {
                    inQuotes = true;
                    quote = ch;
                }
                else
                {
                    if (quote == ch)
                        inQuotes = false;
                }
                break;

            // Outside quotes, "?" becomes prefix plus number (for example "@3") when names are
            // used, or prefix plus "?" otherwise.
            case '?':
                if (!inQuotes)
                {
                    if (forPrepare)
                    {
                        result.Append("'1'");
                    }
                    else
                    {
                        paramCount++;
                        result.Append(paramPrefix);
                        if (namedParams)
                        {
                            result.Append(paramCount.ToString());
                        }
                        else
                        {
                            result.Append(ch);
                        }
                    }
                    continue;
                }
                break;

            // A colon counts as a marker only when whitespace follows it, so host variables such
            // as ":name" are copied unchanged.
            case ':':
                if (!inQuotes && Char.IsWhiteSpace(str[pos]))
                {
                    paramCount++;
                    result.Append(paramPrefix);
                    if (namedParams)
                    {
                        result.Append(paramCount.ToString());
                    }
                    else
                    {
                        result.Append(ch);
                    }
                    continue;
                }
                break;

            // "{" starts a column reference; its marker is written at once and the name is
            // collected until "}".
            case '{':
                if (!inQuotes)
                {
                    if (forPrepare)
                    {
                        result.Append("'1'");
                        continue;
                    }
                    else
                    {
                        paramCount++;
                        result.Append(paramPrefix);

                        if (namedParams)
                        {
                            result.Append(paramCount.ToString());
                        }
                        else
                        {
                            result.Append("?");
                        }
                        inColumnName = true;
                        sqlname = new StringBuilder();
                    }
                    continue;
                }
                break;
            }

            result.Append(ch);
            // Comment mode starts after "/" has been copied, so the "*" that follows is copied by
            // the comment branch.
            if (!inQuotes && ch == '/' && str[pos] == '*')
            {
                inComment = true;
            }
        }
    }

    // Dynamic SQL and dynamic cursors are passed through the parser from getDB2Parser only for
    // mainframe dialect or HCO-enabled connections on SQL Server, and not inside SQL CLR.
    if ((statType == StatementType.dynamicCursor ||
	statType == StatementType.dynamicSQL) &&
	(IXLETEC.dialect == DIALECT.MAINFRAME ||
	 connection.hcossEnabled) &&
         IXLETEC.currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer &&
         !IXLETEC.runningInSqlClr)
    {
	IHCOParser _dynamicParser = IXLETEC.getDB2Parser();
	if (_dynamicParser != null)
	{
	    // The two newlines added here are removed again below if the qualified text still ends
	    // with them.
	    result.Append("\n\n");
	    string theStatement = result.ToString();

        // Qualify with default value of authid to avoid DB2 behaviour (BugTracker 9383)
		IXLETEC.setDynamicQualifier(IXLETEC.currentConnection);
	    string theQualifiedStatement;
	    // The date and time formats are passed only when date detection is on.
	    if (IXLETEC.detectDate != DetectDateMode.Off)
	    {
		theQualifiedStatement =
		    _dynamicParser.QualifySQLDT(
			    IXLETEC.currentConnection.currentQualifier,
			    theStatement,
			    IXLETEC.FormatDate,
			    IXLETEC.FormatTime);
	    }
	    else
	    {
		theQualifiedStatement =
		    _dynamicParser.QualifySQLDT(
			    IXLETEC.currentConnection.currentQualifier,
			    theStatement,
			    '5',
			    '5');
	    }

		/* prefix and postfix a Microsoft only statement to the dynamic statement */
		/* so that dynamicrules revert to original user, BugTracker#9241          */
		if (connection.dynamicrules == "R" && connection.currentSqlId.Length != 0)
		{
			theQualifiedStatement = String.Format("execute as user = '{0}'; {1}; revert",
				connection.currentSqlId,
				theQualifiedStatement);
		}


	    // A null result from the parser leaves the unqualified text in result.
	    if (theQualifiedStatement != null)
	    {
		    // sort out those \r \n \f messed up in the comment.
		    {
			if (theQualifiedStatement.EndsWith("\n\n"))
			    theQualifiedStatement =
				theQualifiedStatement.Substring(
				    0, theQualifiedStatement.Length - 2);
			int sp = 0;
			int mylen = theQualifiedStatement.Length;
			char[] chars = theQualifiedStatement.ToCharArray();
			// Line feeds, form feeds and carriage returns become spaces, and a new string is built
			// only if at least one was replaced.
			for (pos = 0; pos < mylen; pos++)
			{
			    if (chars[pos]=='\n' ||chars[pos]=='\f'||chars[pos]=='\r')
			    {
				chars[pos] = ' ';
				sp++;
			    }
			}

			if (sp != 0)
			{
			    theQualifiedStatement= new string(chars);
			}

		    }

		result = new StringBuilder(theQualifiedStatement);
	    }
	}
    }
    return result.ToString();
    }


    /*
    //--------------------------------
    // &FUNCTION:	setParamModes
    // &PURPOSE:	Set input + output parameter modes.
    // &NOTES:	Normally, parameters going either way through stored procedures
    //			are marked with {IN} / {OUT} / {BOTH} prefixes.
    //			Parameters may also be annotated with a compiler directive style
    //			comment. This is as follows:
    //			{@N}	{@D}	;	{@B}	;	{@I}	;	{@O}
    //			
    //		([parameter name=]{@S|@D|@B|@I|@O})[,([parameter name=]{@S|@D|@B|@I|@O})]
    //			
    //			S = source (get mode and name from database engine)
    //			   must be the first parameter.
    //			N = naming indicator. The procedure is to be invoked by name.
    //			   must be the first parameter.
    //			D = date-time alert. The parameter is known to be dt48 field.
    //			   must appear in the parameter list for each applicable parameter.
    //			B = parameter is bi-directional.
    //			I = parameter is input only.
    //			O = parameter is output only.
    //			
    //			SQL Server supports named parameters in procedures and detects the
    //			mode [input or output] automatically.
    //			It does not support named parameters for input only.
    //			It also queries the database engine to detect date-time parameters if
    //			date detection is enabled (it is enabled by default).
    //			// ---------------------------------
    */
    private string setParamModes(string SQLText, Error errorhandler) 
    {
	bool	inputOnly = true;
	StringBuilder	modes = new StringBuilder();
	StringBuilder	dtalert = new StringBuilder();
	int		start;
	int		opts;
	int		length;

	length = SQLText.Length;
	procedureName = "";

	start = 0;
	// Only spaces are skipped, and the text is assumed to contain something other than spaces.
	while (SQLText[start] == ' ')
	    start++;
	if (Util.matches(SQLText, start, "/*"))
	{
	    start += 2;
	    opts = start;
	    while (!Util.matches(SQLText, start, "*/"))
		start++;
	    paramModes = SQLText.Substring(opts,start - opts);
	    opts = 0;
	    // Mode letters are copied to modes and counted in opts; a bracketed name is stored at
	    // index opts-1, so "I[p1]O" puts "p1" at index 0.
	    for (int i = 0; i < paramModes.Length; )
	    {
	      char ch = paramModes[i++];
	      if (ch == '[')
	      {
		StringBuilder sb = new StringBuilder();
		ch = paramModes[i++];
		do
		{
			sb.Append(ch);
			ch = paramModes[i++];
		} while (ch != ']');
		
		if (paramNames == null)
		    paramNames = new ArrayList();

		while (paramNames.Count < (opts - 1))
		    paramNames.Add("");

		paramNames.Add(sb.ToString());
	      }
	      else
	      {
		modes.Append(ch);
		opts = opts + 1;
	      }
	    }
	for (int i=0; i< modes.Length; i++)
	{
	    switch (modes[i])
	    {
	    case 'D':
		modes[i] = 'I';
		break;
	    case 'B':
	    case 'I':
	    case 'O':
		inputOnly = false;
		break;
	    case 'N':
		procNameParam = i;
		break;
	    default:
		break;
	    }
	}
	start += 2;
	while (SQLText[start] == ' ')
	    start++;
	// An optional second comment directly after the mode comment holds the procedure name.
	if (Util.matches(SQLText, start, "/*"))
	{
	    start += 2;
	    opts = start;
	    while (!Util.matches(SQLText, start, "*/"))
		start++;
	    procedureName = SQLText.Substring(opts,start - opts);
	    start += 3;		// for */ and /
	}
	SQLText = SQLText.Substring(start);
	}

	// allow for prospective procedure name being picked up from OO
	if ((procedureName.Length == 0) && (modes.Length > 0) && 
	    (modes[0] == 'N') && ( IXLETEC.prospectiveProcname is String))
	    procedureName = ((String)(IXLETEC.prospectiveProcname)).TrimEnd();


	// The server is asked for parameter details only when modes and a procedure name are both
	// known, and only for mainframe dialect on SQL Server.
	if ((modes.Length > 0) && (procedureName.Length > 0))
	{
	  if (inputOnly || IXLETEC.checkCallParams)
	  {
	    if (IXLETEC.dialect == DIALECT.MAINFRAME &&
		connection.dbmsType == DBMSType.DBMS_MSSqlServer)
	    {
		    // Any failure in this block is swallowed, and modes and dtalert keep their parsed
		    // values; mapOutputParameters is already false by then.
		    try
		    {
			// With this flag false, CorrectVarIndex returns indexes unchanged.
			mapOutputParameters = false;
			SqlCommand cmd = new SqlCommand(QUERY_PARAMS, (SqlConnection)connection.dbConnection);
			cmd.Transaction = (SqlTransaction)connection.dbTransaction;
			cmd.Parameters.Add(new SqlParameter("@name", procedureName));
			SqlDataReader rdr = cmd.ExecuteReader();
			StringBuilder	newModes = new StringBuilder();
			StringBuilder	newDTFlag = new StringBuilder();
			// The N slot is kept at the front so that positions still line up with paramNames.
			if (procNameParam >= 0)
			{
			    newModes.Append('N');
			    if (IXLETEC.checkCallParams)
				newDTFlag.Append('N');
			}
			while (rdr.Read())
			{
				if (inputOnly)
				{
					// When no directions were given, column 1 of each row chooses B (true) or I
					// (false) for that parameter.
					if (rdr.GetBoolean(1))
						newModes.Append('B');
					else
						newModes.Append('I');
				}

				if (IXLETEC.checkCallParams)
				{
				    // Column 2 is read as a type code; codes 40 to 42, 58 and 61 mark a parameter
				    // as Y, the rest as N.
				    byte dataType = (byte)(rdr.GetByte(2));
				    if ((dataType >= 40 && dataType <= 42) ||
					(dataType == 58) ||
					(dataType == 61))
				    {
					newDTFlag.Append('Y');
				    }
				    else
				    {
					newDTFlag.Append('N');
				    }
				}
			}
			// When the caller gave no directions, server results fully replace the parsed modes.
			// An empty result leaves modes empty,
			// so paramModes is not overwritten below.
			if (inputOnly)
			    modes = newModes;
			dtalert = newDTFlag;

			rdr.Close();
			cmd.Dispose();
		    }
		    catch
		    {
		    }
	    }
	  }

	}

	// Empty builders leave the previous paramModes and paramDateTimeFlag as they were.
	if (modes.Length > 0)
	    paramModes = modes.ToString();
	if (dtalert.Length > 0)
	    paramDateTimeFlag = dtalert.ToString();

	return SQLText;
    }


	/*
	//--------------------------------
	// &FUNCTION:	setParameterProperties
	// &PURPOSE:	Set properties of each parameter based on the database provider.
	// &NOTES:
	// ---------------------------------
	*/
	private void setParameterProperties(string SQLText, Error errorhandler)
	{
		// Outside SQL Server with server-side date detection, or with no markers, the date-time
		// flags are set to null and no query is made.
		if ((connection.dbmsType != DBMSType.DBMS_MSSqlServer) ||
			(IXLETEC.detectDate != DetectDateMode.Server) ||
			(paramCount == 0))
		{
			paramDateTimeFlag = null;
			return;
		}

		StringBuilder	newDTFlag = new StringBuilder();
		try
		{
			SqlCommand cmd = new SqlCommand("sp_describe_undeclared_parameters @tsql",
						(SqlConnection)connection.dbConnection);
			// The rewritten statement text itself is sent, and one row per undeclared parameter is
			// read back.
			cmd.Parameters.Add(new SqlParameter("@tsql", SQLText));
			cmd.Transaction = (SqlTransaction)connection.dbTransaction;
			SqlDataReader rdr = cmd.ExecuteReader();
			while (rdr.Read())
			{
				int dataType = (int)(rdr.GetInt32(2));
				if ((dataType >= 40 && dataType <= 42) ||
					(dataType == 58) ||
					(dataType == 61))
				{
					newDTFlag.Append('Y');
				}
				else
				{
					newDTFlag.Append('N');
				}
			}
			rdr.Close();
			cmd.Dispose();
		}
		catch (Exception)
		{
		}
		// If the query failed or returned no rows, the existing flag string is kept.
		if (newDTFlag.Length > 0)
			paramDateTimeFlag = newDTFlag.ToString();
	}

	/* ------------------------------------------------------------- */
	public short CorrectVarIndex(short sqlvar_index)
	{
		if (mapOutputParameters &&
			(!isSingleton) &&
			(paramModes != null) &&
			((statType == StatementType.staticProcedureCursor) ||
			(statType == StatementType.procedureCall)))
		{
			int		k = 0;
			short	kk = 0;

			for (short i = 0; i < paramModes.Length; i++)
			{
				switch (paramModes[i])
				{
				default:
					if (k == sqlvar_index)
					{
						return (short)(i - kk);
					}
					k++;
					continue;
				case 'C':
				case 'D':		// output only doesn't seem to get sent to driver
				case 'I':
					continue;
				case 'N':
					kk++;
					continue;
				}
			}
			// No matching non-input mode gives -1.
			return -1;
		}
		// Outside procedure calls, or when mapOutputParameters is off, the index is returned
		// unchanged.
		return sqlvar_index;
	}


	/// <summary>
	/// Replaces the text after "WHERE CURRENT OF" with a row-identifier test; for example "UPDATE t
	/// SET a = 1 WHERE CURRENT OF c1" becomes "UPDATE t SET a = 1 WHERE ROWID = :0" on Oracle.
	/// </summary>
	protected string setRowId(string SQLText)
	{
		try
		{
			/* parse the SQL to find the where clause */
			int pos = 0;
			int end = 0;
			bool foundWhere = false;

			// The outer loop repeats until a WHERE is followed by CURRENT OF; end marks the
			// position just after that WHERE.
			while (!foundWhere)
			{
				pos = end;
				string keyword = Util.parse(SQLText, ref pos).ToUpper();
				while (keyword != "WHERE")
				{
					keyword = Util.parse(SQLText, ref pos).ToUpper();
				};
				end = pos;
				keyword = Util.parse(SQLText, ref pos).ToUpper();
				if (keyword == "CURRENT")
				{
					keyword = Util.parse(SQLText, ref pos).ToUpper();
					if (keyword == "OF")
						break;
				}
			}
			while (SQLText[pos] == ' ')
				pos++;

			if (connection.dbmsType == DBMSType.DBMS_Oracle)
			{
				SQLText = SQLText.Substring(0, end) + " ROWID = :0";
			}
			else if (connection.dbmsType == DBMSType.DBMS_Postgres)
			{
				// For Postgres, a hold cursor on the related statement compares oid and any other
				// compares ctid; both forms return the identifier as text.
				if (relatedStatement.isHold)
					SQLText = SQLText.Substring(0, end) + " oid = oid(:rowid) RETURNING oid::varchar(39)";
				else
				SQLText = SQLText.Substring(0, end) + " ctid = tid(:rowid) RETURNING ctid::varchar(39)";
			}
			else
			{
				SQLText = SQLText.Substring(0, end) + " ROWID = ?";
			}
		}
		catch
		{
		}

		// If an exception is thrown while parsing, the text is returned unchanged.
		return SQLText;

	}


    /*
    //--------------------------------
    // &FUNCTION:	reformatMSSQLProcedureCall
    // &PURPOSE:	Convert statement to SQL server dialect.
    // &RETURN CODE:	string formatted SQL string
    // &NOTES:
    // ---------------------------------
    */
    private string reformatMSSQLProcedureCall(string SQLText)
    {
	// Tokens {, call, proc, (, @1, ",", @2, ), } with modes "IO" become "EXECUTE proc @1, @2
	// OUTPUT": braces, parentheses and CALL are dropped, and each "@" marker gets its mode.
	string token = null;
	StringBuilder outputStmt = new StringBuilder("EXECUTE ");
	int start = 0;
	int param = 0;
	int length = SQLText.Length;
	bool needParse = false;

	// An N mode takes slot 0, so the first real parameter reads modes and names at index 1.
	if (procNameParam >= 0) param++;

	for ( ; ; )
	{
	    if (!needParse)
		token = Util.parse(SQLText, ref start);
	    needParse = false;

	    if (token == "")
		break;
	    switch (token.ToUpper())	// comparison is case insensitive
	    {
	    case "{":
	    case "}":
	    case "(":
	    case ")":
	    case "CALL":
			break;
	    case "#":
			// The marker string is copied as it is and takes up a parameter slot.
			if (Util.matches(SQLText, start-1, procNameMarker)) {
				start = start + procNameMarker.Length - 1;
				outputStmt.Append(procNameMarker);
				param = param + 1;
			}
			break;
	    default:
		if (token.StartsWith("@"))
		{
		    outputStmt.Append(" ");
		    // A stored name turns the marker into a named argument, for example "p1=@1".
		    if (paramNames != null && paramNames[param] != null &&
			((string)paramNames[param]).Length > 0)
		    {
			outputStmt.Append(paramNames[param]);
			outputStmt.Append("=");
		    }

		    outputStmt.Append(token);

		    token = Util.parse(SQLText, ref start, true);
		    // A marker followed by "=" is an assignment target and gets no OUTPUT; its slot is
		    // still consumed.
		    if (token != "=")
		    {
			if (paramModes != null)
			{
			    switch (paramModes[param])
			    {
				case 'B':
				case 'O':
				    {
					outputStmt.Append(" OUTPUT");
				    }
				    break;
			    }
			}
		    }
		    // The lookahead token is handled in the next pass instead of being parsed again.
		    needParse = true;
		    param++;
		}
		else
		{
		    outputStmt.Append(token);
		}
		break;
	    }
	}

	return outputStmt.ToString();
    }



    /*
    //--------------------------------
    // &FUNCTION:	reformatOracleProcedureCall
    // &PURPOSE:	Convert statement to Oracle dialect.
    // &RETURN CODE:	string formatted SQL string
    // &NOTES:
    // ---------------------------------
    */
    private string reformatOracleProcedureCall(string SQLText)
    {
	// Rewrites a call as an anonymous block; apart from extra spaces, "{:r = call f(:a)}" becomes
	// "BEGIN :r := f(:a); END;".
	string token = null;
	StringBuilder outputStmt = new StringBuilder("BEGIN ");
	int start = 0;
	int length = SQLText.Length;
	bool needParse = false;
	bool wantCall = false;
	bool wantParamsBracket = true;

	for ( ; ; )
	{
	    if (!needParse)
		token = Util.parse(SQLText, ref start, true);
	    needParse = false;

	    if (token == "")
		break;
		
		// A space is written before every token, including dropped ones, so the output has extra
		// spacing.
		outputStmt.Append(" ");
	    switch (token.ToUpper())	// comparison is case insensitive
	    {
	    case "{":
		continue;
	    case "}":
		continue;
	    case "(":
		continue;
	    case ")":
		continue;
	    // Before CALL the "=" is dropped because ":=" is written after the target; after CALL it
	    // is kept.
	    case "=":
		if (wantCall) {
			outputStmt.Append(token);
		}
		continue;
	    case "CALL":
		wantCall = true;
		continue;
	    case ":":		// do not use simply = as this could be a member op
		if (wantCall) {
		    // The first ":" parameter after CALL opens the argument list, since the original
		    // parentheses are dropped.
		    if (wantParamsBracket) {
			outputStmt.Append("(");
		    }
		    wantParamsBracket = false;
		}
		outputStmt.Append(token);
		token = Util.parse(SQLText, ref start, true);
		outputStmt.Append(token);
		if (wantCall) {
		    continue;
		} else {
		    outputStmt.Append(" := ");
		}
		continue;
	    default:
		break;
	    }

	    outputStmt.Append(token);
	}

	// With no parameter after CALL, an empty "(" is still written so the block ends "(); END;".
	if (wantParamsBracket) {
	    outputStmt.Append("(");
	}
	outputStmt.Append("); END;");

	return outputStmt.ToString();
    }




    /*
    //--------------------------------
    // &FUNCTION:	reformatDB2ProcedureCall
    // &PURPOSE:	Convert statement to DB2 dialect.
    // &RETURN CODE:	string formatted SQL string
    // &NOTES:
    // ---------------------------------
    */
    private string reformatDB2ProcedureCall(string SQLText)
    {
	    // Only the outer braces are removed; text not wrapped in braces gives an empty string.
	    StringBuilder outputStmt = new StringBuilder();
	    string trimmedText = SQLText.Trim();
	    if (trimmedText.StartsWith("{") && trimmedText.EndsWith("}"))
	    outputStmt.Append(trimmedText.Substring(1,trimmedText.Length-2));
	    return outputStmt.ToString();
    }

    private void decodeFetchOptions(string SQLText)
    {
	int start = 0;
	int length = SQLText.Length;

	/* skip white space */
	while (SQLText[start] == ' ')
	    start++;

	/* look for our special markers */
	if (Util.matches(SQLText, start, "/*"))
	{
	    start += 2;

	    switch (SQLText[start++])
	    {
	    case 'A':		// array cursor
		int nrows = Int32.Parse(Util.parse(SQLText, ref start, true));
		int forCount = IXLETEC.forCount;
		// A positive forCount is capped at the row count (10 rows, forCount 4 gives 4); otherwise
		// the max and then min give the row count itself (forCount 0 gives 10).
		if (forCount > 0)
		    forCount = System.Math.Min(nrows, forCount);
		else
		{
		    forCount = System.Math.Max(nrows, forCount);
		    forCount = System.Math.Min(nrows, forCount);
		}
		// Written back, so the capped value stays in IXLETEC.forCount after this call.
		IXLETEC.forCount = forCount;
		break;
	    }
	}
		// This runs with or without a marker, and a forCount of zero or below gives a block fetch
		// size of 1.
		blockFetchSize = IXLETEC.forCount;
		if (blockFetchSize <= 0)
			blockFetchSize = 1;
    }
}
}
