using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GenCLRWrapper
{
    //
    // Main class for generating source to wrap COBOL for use in SQL CLR
    //
    //
    // To generate the source, the following EXEC SQL are required
    //  The wrapper generator will convert each statement into compatible
    //  COBOL CLR source ready to be included inyour cobol source file
    //
    // CREATE PROCEDURE
    //     -  procedure name - this must map to the name specified in the
    //        proecdure declaration eg cobol PROGRAM-ID
    //     -  to support SQL NULLs - use parameter STYLE WITH NULLS
    //
    // CREATE FUNCTION
    //     -  function name - this must map to the name specified in the
    //        function declaration eg cobol PROGRAM-ID
    //     -  PARAMETER STYLE must be SQL to support NULL processing
    //        - the generated code does not support NULLS at all
    //          use of parameter STYLE DB2SQL or SQL is recomended
    //     -  GENFIXEDLENGTH - by default the length of character parameters
    //        are specified as character(nnn) but the length can be
    //        overridden by the user declaration. The generated COBOL
    //        data definition will always be STRING, therefore, by default
    //        when cobol input host parameters are converted to Hv input
    //        the length is set in the HV class. When true, the Hv input
    //        is converted to COBOL host parameter and assumes that
    //        the length specified matches the COBOL definition.
    //        In other words the COBOL length must matches what is
    //        specified in the SQL
    //     -  POSTDEPLOY "filename" - datatypes defined of DATE are mapped
    //        to DATETIME2 by default. This directive will generate an alter
    //        procedure statement to convert the converted parameter, eg
    //        if declared as DATE it genertes DATETIME2.
    //        The alter  procedure statement for use in
    //        a post-deployment  .sql file used in SQL server database
    //        projects. The generated .sql file will specify the conversion to
    //        datetime2, but the user must insert the following into the
    //        appropriate .sql file to convert the parameter to the
    //        correct type ie DATE
    //
    //            CONVERT (DATE, @arg1)
    //
    //        eg
    //             SET ls_Val1  TO  ls_Datax::ToString("yyyy-MM-dd")
    //        becomes
    //             SET ls_Val1  TO CONVERT (DATE, ls_Datax)::ToString("yyyy-MM-dd")
    //
    public class GenWrapper
    {
        //
        // Procedure pararmeters
        //
        private PARMSTYLE parmStyle;
        private ParmList spParms;
        private System.Collections.ArrayList parmData;
        private string ProcedureName = " ";
        private string SchemaName = " ";
        private string NameSpace = " ";
        private string sizeScratchpad = " ";
        private string postDeployFile = " ";

        private bool endProc = false;
        private const string fixed1 = " attribute SqlFacet(name MaxSize = ";
        private const string fixed2 = ", name IsFixedLength = true";
        private const string dec1 = " attribute SqlFacet(name Precision = ";
        private const string dec2 = ", name Scale = ";
        private const string dec3 = " attribute SqlFacet(name Scale = ";
        private const string isNull = " attribute SqlFacet(name IsNullable = true";
        private const string isNull2 = ", name IsNullable = true";
        private bool isFunction = false;
        private bool isProcedure = false;
        private bool genDbinfo = false;
        private bool genScratchpad = false;
        private bool genCallType = false;
        private string externalName;
        private bool genPostDeploy;
        private bool genClass = true;
        private string className = " ";
        private string parmPrefix = "lk";
        private string lthMsg = " ";
        private bool genHCOSS = true;

        //
        // DATE and TIME format variables - can be set by HCOSS
        //
        private DATEFMT formatDate = DATEFMT.ISO;
        private TIMEFMT formatTime = TIMEFMT.ISO;
        private bool generateDir = false;
        private bool genInit = true;
        private string varExt = "-LEN";
        private bool convertDataTime;
        private bool gotDateDir = false;
        private bool gotTimeDir = false;
        private bool genFixedLth;
        private bool generateMsg;

        public string ParseProcedure(string[] inputStatements)
        {
            StringBuilder sb = new StringBuilder();
            genClass = true;

            // check if there is a HCOSS options file
            StringBuilder hcoss = new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            // Finding the options template switches on HCOSS mode by default. The HCOSS and
            // NOHCOSS directives in the input can still override it per statement.
            hcoss.Append("\\QuabeVex\\hcossoptionstemplate.config".Replace('\\', System.IO.Path.DirectorySeparatorChar));
            if (File.Exists(hcoss.ToString()))
            {
                genHCOSS = true;
            }
            else
            {
                genHCOSS = false;
            }
            StringBuilder cproc = new StringBuilder();
            int ln = 0;
            bool inComment = false;
            string tab = "\t";
            StringBuilder ap = new StringBuilder();

            //
            // Get the next statement...
            //
            foreach (string procLines in inputStatements)
            {
                // Remove tabs - replace with spaces
                string cl = procLines.Replace(tab, " ");

                // Skip comment statements
                cl = cl.TrimStart(' ');

                if (cl.StartsWith("/*") && !cl.Contains("*/"))
                {
                    inComment = true;
                }

                if (inComment || cl.StartsWith("--") || cl.EndsWith("*/"))
                {
                    if (cl.Contains("*/"))
                    {
                        inComment = false;
                    }
                    ln++;
                    continue;
                }

                // process this line
                ParseLine(cl, cproc);

                // end of a stored procedure definition
                if (endProc)
                {
                    // Each statement gets a fresh parameter list. parmData is replaced before
                    // ParseProc, because AddParm appends to it.
                    string sp = cproc.ToString();
                    parmData = new System.Collections.ArrayList();

                    // alter the generated source code
                    ParseProc(sp);
                    GenMethod(sb);
                    cproc = new StringBuilder();
                    endProc = false;

                    // genPostDeploy is set inside GenMethod by GetHvType, so the ALTER step has to
                    // run after GenMethod for the same procedure.
                    if (genPostDeploy)
                    {
                        GenerateAlter(sb, ap);
                    }
                    genPostDeploy = false;
                }
            }

            // check for any remaining commands
            if (cproc.Length > 0)
            {
                string sp = cproc.ToString();
                parmData = new System.Collections.ArrayList();

                // alter the generated source code
                ParseProc(sp);
                GenMethod(sb);
                if (genPostDeploy)
                {
                    GenerateAlter(sb, ap);
                }
                genPostDeploy = false;
            }

            // Output end of file
            if (ProcedureName != " ")
            {
                GenerateEnd(sb);
            }

            // Generate the post deploy file
            if (ap.Length > 1)
            {
                WriteAlterProc(ap, sb);
            }

            return sb.ToString();
        }

        //
        // Generate the data definition area in the source file
        //
        private void GenMethod(StringBuilder sb)
        {

            // generate the common statements to appear in all wrapper sources
            //  this only appears once, regardless of the number of SQL create program/function
            if (genInit)
            {
                bool dirPending = generateDir;
                GenerateCommonInit(sb);
                generateDir = dirPending;
                genInit = false;
            }

            // If the $set sql string contains a qualifier with a value or detectecdate, override the
            // compiled in default format with the specified format...
            //
            if (generateDir)
            {
                sb.Append("      ");
                sb.Append("* $set sql(date=");

                switch (formatDate)
                {
                    case DATEFMT.EUR:
                        sb.Append("EUR ");
                        break;
                    case DATEFMT.USA:
                        sb.Append("USA ");
                        break;
                    case DATEFMT.JIS:
                        sb.Append("JIS ");
                        break;
                    case DATEFMT.ISO:
                        sb.Append("ISO ");
                        break;
                }

                sb.Append("TIME=");
                switch (formatTime)
                {
                    case TIMEFMT.ISO:
                        sb.Append("ISO");
                        break;
                    case TIMEFMT.EUR:
                        sb.Append("EUR");
                        break;
                    case TIMEFMT.USA:
                        sb.Append("USA");
                        break;
                    case TIMEFMT.JIS:
                        sb.Append("JIS");
                        break;
                }
                generateDir = false;
                sb.AppendLine(" detectdate )");
            }

            // no procedure defined - dont process
            if (ProcedureName.Length <= 1)
            {
                return;
            }

            // if any variables have _len set the varying length suffix
            foreach (ParmList item in parmData)
            {
                if(item.ParmName.EndsWith("_LEN"))
                {
                    varExt = "-VLN";
                }
            }

            // generate all of the source to wrap calling the SQL/CLR 
            GenerateCommonStart(sb);
            GenerateLinkage(sb);
            GenerateMoveInput(sb);
            GenerateCall(sb);
            GenerateMoveOutput(sb);
            GenerateCommonEnd(sb);
            
         }

        //
        // Read create procedure PARMS
        // keywords - indicates we have reached the end of the statement
        // identifier- probably a parameter, but need to check next token
        //
        private void ParseLine(string s, StringBuilder sb)
        {
            // Splitting on '(' turns "DECIMAL(6,2)" into "DECIMAL 6,2)". The closing ')' is later
            // removed by ParseProc's delimiters, and the comma is kept so precision and scale stay
            // together.
            char[] delimiters = new char[] { ' ', '(' };
            string[] tokens = s.TrimEnd(' ').Split(delimiters);
            foreach (string r in tokens)
            {
                if (r.Length > 0)
                {
                    // A semicolon anywhere on the line ends the statement. The rest of that line
                    // is still appended to the current statement.
                    if (r.Contains(";"))
                    {
                        endProc = true;
                    }
                    sb.Append(r);
                    sb.Append(" ");
                }
            }
        }

        //
        // Break CREATE PROCEDURE/FUNCTION  line up for analysis 
        //
        private void ParseProc(string p)
        {
            // NOTE: comma NOT treated as delimiter because column
            // could be defined as decimal(x,y) - handled below
            //
            char[] delimiters = new char[] { ' ', ')', '=', ';' };
            // Comma is deliberately not a delimiter so "6,2" stays one token. The ')' delimiter
            // leaves empty tokens, which the parameter loop skips.
            string[] tokens = p.Split(delimiters);
            int parmfrom = 0;

            // 'PARMSTYLE GENERAL|NULLS' or parmstyle sql'
            int parmp = 0;

            // check for valid Command keywords
            string command = " ";
            string stmt = " ";

            // process each element of the create procedure statement to
            // extract relevant information and ignore command keywords
            for (int t = 0; t < tokens.Length; t++)
            {
                var what = tokens[t].ToUpper();
                switch (what)
                {
                    case "CREATE":
                        // Create stmt
                        if (tokens[t + 1].ToUpper() == "PROCEDURE" || tokens[t + 1].ToUpper() == "FUNCTION")
                        {
                            stmt = tokens[t];
                            continue;
                        }

                        // not valid exec sql ignore until a create procedure has been found
                        System.Windows.Forms.MessageBox.Show(@"Invalid token: " + tokens[t + 1] + @" - Information will be ignored until the next CREATE PROCEDURE or FUNCTION", "SPD Generator");
                        continue;

                    case "PROCEDURE":
                        // Create stmt
                        if (stmt == "CREATE")
                        {
                            stmt = tokens[t];
                            isProcedure = true;
                        }
                        else
                        {
                            // not valid exec sql ignore until a create procedure has been found
                            System.Windows.Forms.MessageBox.Show(@"Invalid token: " + stmt + @" - Information will be ignored until the next CREATE PROCEDURE or FUNCTION", "SPD Generator");
                            continue;
                        }

                        // Procedure name follows 
                        ProcedureName = tokens[t + 1];

                        //
                        // Remove " quotes and save
                        //
                        if (ProcedureName.Contains('\"'))
                        {
                            ProcedureName = ProcedureName.Replace('\"', ' ');
                            ProcedureName = ProcedureName.Trim();
                        }
                        // Clearing externalName means a procedure without EXTERNAL NAME calls its
                        // own name rather than the previous statement's entry point.
                        externalName = null;

                        //
                        // This flag is set when any of the commands that modify the $set sql dir
                        //
                        gotTimeDir = true;
                        gotDateDir = true;
                        // The parameter list starts two tokens after PROCEDURE. If that token is
                        // not a direction keyword, it is blanked so the loop skips it.
                        parmfrom = t + 2;

                        // if the next token is a parameter move to next element
                        var tokenVal = tokens[t + 2].ToUpper();
                        switch (tokenVal)
                        {
                            case "IN":
                            case "OUT":
                            case "INOUT":
                            case "INPUT":
                            case "OUTPUT":
                                break;
                            default:
                                tokens[t + 2] = " ";
                                break;
                        }
                        isFunction = false;
                        continue;

                    case "FUNCTION":
                        // Create stmt
                        if (stmt == "CREATE")
                        {
                            stmt = tokens[t];
                            isFunction = true;
                        }
                        else
                        {
                            // procedure name found before FUNCTION
                            if (isProcedure)
                            {
                                isFunction = false;
                                stmt = tokens[t].ToUpper();
                                continue;
                            }

                            // not valid exec sql ignore until a create procedure has been found
                            System.Windows.Forms.MessageBox.Show(@"Invalid token: " + stmt + @" - Information will be ignored until the next CREATE PROCEDURE or FUNCTION", "SPD Generator");
                            continue;
                        }

                        // Procedure name follows 
                        ProcedureName = tokens[t + 1];
                        externalName = null;

                        //
                        // This flag is set when any of the commands that modify the $set sql dir
                        //
                        gotTimeDir = true;
                        gotDateDir = true;
                        parmfrom = t + 2;
                        continue;

                    case "PARAMETER":
                        // parmp records the token index just before the first clause keyword. The
                        // parameter loop stops there, so only tokens between the name and that
                        // keyword are read as parameters.
                        if (parmp == 0)
                        {
                            parmp = t - 1;
                        }
                        // check if a style token follows
                        if (tokens[t + 1].ToUpper() == "STYLE")
                        {
                            command = tokens[t + 2];

                            // check if there are optional parameters which indicate NULLS support
                            if (tokens[t + 3].ToUpper() == "WITH")
                            {
                                if (tokens[t + 4].ToUpper() == "NULLS")
                                {
                                    command = "NULLS";
                                }
                            }
                            continue;
                        }

                        // check if CCSID
                        if (tokens[t + 1].ToUpper() == "CCSID")
                        {
                            t++;
                            continue;
                        }
                        System.Windows.Forms.MessageBox.Show("Invalid parameter style: " + command + " - expecting STYLE", "SPD Generator");
                        continue;
                    case "EXTERNAL":
                    case "LANGUAGE":
                    case "DETERMINISTIC":
                    case "COLLID":
                    case "RESULT":
                        if (parmp == 0)
                        {
                            parmp = t - 1;
                        }
                        // simply indicates end of the SQL parameter labels
                        stmt = tokens[t];
                        continue;

                    case "CALL":
                        // stmt holds the previous token, which the default case records
                        // upper-cased. So CALL counts only in "FINAL CALL", and "NO SCRATCHPAD" or
                        // "NO DBINFO" is ignored.
                        if (stmt == "FINAL")
                        {
                            genCallType = true;
                        }
                        continue;
                    case "SCRATCHPAD":
                        // only if scratchpad was specified
                        if (stmt != "NO")
                        {
                            genScratchpad = true;
                            sizeScratchpad = tokens[t + 1];
                        }
                        continue;
                    case "DBINFO":
                        // only if dbinfo was specified
                        if (stmt != "NO")
                        {
                            genDbinfo = true;
                        }
                        continue;
                    case "NAME":
                        // Only the token after EXTERNAL NAME is taken. Single quotes are removed,
                        // so the quoted entry point becomes the plain program name used in CALL.
                        if (stmt == "EXTERNAL")
                        {
                            externalName = tokens[t + 1];
                        }

                        // remove the '' type quotes around the entry point program name
                        if (externalName != null && externalName.Contains('\''))
                        {
                            externalName = externalName.TrimStart('\'');
                            externalName = externalName.TrimEnd('\'');
                        }
                        continue;

                    //
                    // allows the user to override the namespace name set in the CLR procedure/funtion definition
                    //
                    case "NAMESPACE":
                        NameSpace = tokens[t + 1];
                        continue;

                        //
                        // Prefix for parameter names defaults to LK but this can be overriden with the 
                        //  SPDPARMPREFIX directive
                        //
                    case "PARMPREFIX":
                        parmPrefix = tokens[t + 1];
                        continue;

                        //
                        // Specifies the host data type should always be fixed length
                        // ie character(300) always generates a SQLCHAR(300)
                        //
                    case "GENFIXEDLENGTH":
                        genFixedLth = true;
                        continue;

                    //
                    // This directive indicates whether or not we need to request the HCOSS generator
                    // to set a marker for the CLR data processor. The HCOSS values are the same as
                    // above but are set via the setcl cblecsd directive
                    //
                    case "HCOSS":
                        genHCOSS = true;
                        continue;

                    //
                    // This directive cancels the above. 
                    //
                    case "NOHCOSS":
                        genHCOSS = false;
                        continue;

                    //
                    // This directive indicates we are to generate a field to hold SQLCODE/SQLSTATE
                    //
                    case "SPDMSG":
                        generateMsg = true;
                        lthMsg = tokens[t + 1];
                        // When SPDMSG has no value, the message field defaults to PIC X(500).
                        if (String.IsNullOrWhiteSpace(lthMsg))
                        {
                            lthMsg = "500";
                        }
                        continue;
                    //
                    //  Generate the alter scripts for datetime2 columns converted from DATE/TIME/TIMESTAMP data types
                    //
                    case "POSTDEPLOY":
                        // POSTDEPLOY also sets convertDataTime. From then on, AddParm maps DATE to
                        // SMALLDATETIME, TIME to TIMESPAN and TIMESTAMP to DATETIME2.
                        convertDataTime = true;
                        postDeployFile = tokens[t + 1];

                        // check if there are options...
                        int q = t + 2;
                        // A file path containing spaces was split into tokens. Every non-empty
                        // token up to the end is appended back with a single space, except a
                        // NAMESPACE option and its value.
                        while (q < tokens.Length)
                        {
                            string tok = tokens[q].ToUpper();
                            switch (tok)
                            {
                                case "NAMESPACE":
                                    // override the namespace generated from the 
                                    NameSpace = tokens[q + 1];
                                    q++;
                                    q++;
                                    break;
                                case "":
                                    // no options
                                    break;
                                default:
                                    postDeployFile += " ";
                                    postDeployFile += tokens[q];
                                    break;
                            }
                            q++;
                        }
                        continue;

                    //
                    // $SET SQL(DATE=) overrides
                    //
                    case "DATE_FORMAT":
                        // An unrecognised date format leaves formatDate unchanged. The value token
                        // is skipped and the directive is still emitted.
                        var fmt = tokens[t + 1].ToUpper();
                        switch (fmt)
                        {
                            case "USA":
                                formatDate = DATEFMT.USA;
                                gotDateDir = true;
                                break;
                            case "EUR":
                                formatDate = DATEFMT.EUR;
                                gotDateDir = true;
                                break;
                            case "ISO":
                                formatDate = DATEFMT.ISO;
                                gotDateDir = true;
                                break;
                            case "JIS":
                                formatDate = DATEFMT.JIS;
                                gotDateDir = true;
                                break;
                            default:
                                if (!gotDateDir)
                                {
                                    System.Windows.Forms.MessageBox.Show(@"Invalid Date format: " + tokens[t + 1] + " - defaulting to ISO", "SPD Generator");
                                }
                                break;
                        }

                        t++;
                        generateDir = true;
                        continue;

                    case "TIME_FORMAT":
                        fmt = tokens[t + 1].ToUpper();
                        switch (fmt)
                        {
                            case "USA":
                                formatTime = TIMEFMT.USA;
                                gotTimeDir = true;
                                break;
                            case "EUR":
                                formatTime = TIMEFMT.EUR;
                                gotTimeDir = true;
                                break;
                            case "ISO":
                                formatTime = TIMEFMT.ISO;
                                gotTimeDir = true;
                                break;
                            case "JIS":
                                formatTime = TIMEFMT.JIS;
                                gotTimeDir = true;
                                break;
                            default:
                                if (!gotTimeDir)
                                {
                                    System.Windows.Forms.MessageBox.Show(@"Invalid Time format: " + tokens[t + 1] + " - defaulting to ISO", "SPD Generator");
                                }
                                break;
                        }
                        t++;
                        generateDir = true;
                        continue;

                    default:
                        // must be a parameter
                        stmt = tokens[t].ToUpper();
                        break;
                }
            }

            //
            // Extract the Style keyword from the 'PARAMETER STYLE GENERAL' statement
            var tvar = command.ToUpper();
            switch (tvar)
            {
                case "GENERAL":
                    parmStyle = PARMSTYLE.GENERAL;
                    break;
                case "NULLS":
                    parmStyle = PARMSTYLE.GENERAL_WITH_NULLS;
                    break;
                case "DB2SQL":
                case "SQL":
                    // DB2SQL is treated the same as SQL.
                    parmStyle = PARMSTYLE.SQL;
                    break;
                default:
                    if (parmp != 0)
                    {
                        System.Windows.Forms.MessageBox.Show(@"Invalid parameter style: " + command + @" - must be either PARAMETER STYLE GENERAL or GENERAL WITH NULLS", "SPD Generator");
                    }
                    break;
            }

            //
            // Process the parameter - the input SQL has been reformatted to a single linefeed 
            // free string eg "in param name integer"
            //
            string parmName;
            string parmInOut;
            string parmCol;
            string parmSize;
            int parmVal;
            bool parmDetect;
            parmName = " ";
            parmInOut = " ";
            parmCol = " ";
            parmSize = " ";
            parmVal = 0;
            parmDetect = false;

            // Parse list of parameters... 
            for (int t = parmfrom; t < parmp; t++)
            {
                //
                // detect if there are comma delims indicating multiple definition
                parmDetect = false;
                // A token with a trailing or leading comma, such as "SMALLINT," or ",SMALLINT",
                // marks the end of a parameter. The comma is stripped and parmDetect tells the
                // cases below to flush after this token.
                if (tokens[t].Length > 1 && tokens[t].Contains(','))
                {
                    string tst = tokens[t];
                    tokens[t] = tokens[t].TrimEnd(','); // in, SMALLINT,
                    if (tst != tokens[t])
                    {
                        parmDetect = true;
                    }
                    else
                    {
                        tst = tst.TrimStart(',');       // in, ,SMALLINT
                        if (tst != tokens[t])
                        {
                            tokens[t] = tst;
                            parmDetect = true;
                        }
                    }
                }

                var val = tokens[t].ToUpper();
                switch (val)
                {
                    case "":
                        // skip empty tokens
                        continue;

                    case " ":
                        //
                        // skip back
                        continue;

                    //
                    // parameter types   
                    //
                    case "IN":
                    case "OUT":
                    case "INOUT":
                        // Despite their names, parmName carries the direction keyword and
                        // parmInOut the parameter name. They are passed to AddParm as pType and
                        // pName respectively.
                        if (parmDetect)
                        {
                            AddParm(parmName, parmInOut, parmCol, parmSize);
                            parmName = " ";
                            parmInOut = " ";
                            parmCol = " ";
                            parmSize = " ";
                        }
                        parmName = tokens[t];
                        continue;
                    case "INPUT":
                        if (parmDetect)
                        {
                            AddParm(parmName, parmInOut, parmCol, parmSize);
                            parmName = " ";
                            parmInOut = " ";
                            parmCol = " ";
                            parmSize = " ";
                        }
                        // INPUT and OUTPUT are normalised to IN and OUT.
                        parmName = "IN";
                        continue;
                    case "OUTPUT":
                        if (parmDetect)
                        {
                            AddParm(parmName, parmInOut, parmCol, parmSize);
                            parmName = " ";
                            parmInOut = " ";
                            parmCol = " ";
                            parmSize = " ";
                        }
                        parmName = "OUT";
                        continue;

                    //
                    // Term and define...
                    //
                    case ",":
                        AddParm(parmName, parmInOut, parmCol, parmSize);
                        parmName = " ";
                        parmInOut = " ";
                        parmCol = " ";
                        parmSize = " ";
                        continue;

                    //
                    // Functions only - could be a return name...
                    //
                    case "RETURNS":
                        // In a function, RETURNS flushes the last parameter and starts a RETURN
                        // entry. The type that follows is stored as its data type.
                        if (isFunction)
                        {
                            AddParm(parmName, parmInOut, parmCol, parmSize);
                            parmName = "RETURN";
                            parmInOut = " ";
                            parmCol = " ";
                            parmSize = " ";
                            continue;
                        }
                        parmInOut = tokens[t];
                        continue;

                    //
                    // Handle parmname,<parm-type>
                    //
                    case ",IN":
                    case ",OUT":
                    case ",INOUT":
                        AddParm(parmName, parmInOut, parmCol, parmSize);
                        parmName = " ";
                        parmInOut = " ";
                        parmCol = " ";
                        parmSize = " ";

                        parmName = tokens[t].TrimStart(',');
                        continue;

                    //
                    // Data types - also handles types such as : dec(22,2)
                    //
                    //   Types NOT supported - BLOB CHAR FOR BIT DATA,  
                    //   CLOB ROWID XML GRAPHIC CCSID
                    //
                    case "TINYINT":
                    case "SMALLINT":
                    case "INT":
                    case "INTEGER":
                    case "BIGINT":
                    case "NVARCHAR(MAX)":
                    case "VARCHAR(MAX)":
                    case "NTEXT":
                    case "TEXT":
                    case "XML":
                    case "VARBINARY(MAX)":
                    case "IMAGE":
                    case "DATETIME":
                    case "SMALLDATETIME":
                    case "DATETIME2":
                    case "FLOAT":
                    case "REAL":
                    case "DATE":
                    case "TIME":
                    case "TIMESPAN":
                    case "TIMESTAMP":
                    case "ROWID":
                        // Type with a length suvh as char, binary etc
                        parmCol = tokens[t];

                        // error check if no length for specified column
                        // if syntax error set to 1
                        if (Int32.TryParse(tokens[t + 1], out parmVal))
                        {
                            parmSize = tokens[t + 1];
                            t++;
                        }

                        // define this parameter
                        if (parmDetect)
                        {
                            AddParm(parmName, parmInOut, parmCol, parmSize);
                            parmName = " ";
                            parmInOut = " ";
                            parmCol = " ";
                            parmSize = " ";
                        }
                        continue;

                    case "CHAR":
                    case "CHARACTER":
                    case "NCHAR":
                    case "NVARCHAR":
                    case "VARCHAR":
                    case "BINARY":
                    case "VARBINARY":
                    case "DBCLOB":
                    case "CLOB":
                    case "BLOB":
                    case "GRAPHIC":
                    case "VARGRAPHIC":
                        parmCol = tokens[t];
                        parmSize = tokens[t + 1];
                        // CHAR VARYING becomes VARCHAR and BINARY VARYING becomes VARBINARY, with
                        // the size read from the token after VARYING.
                        if (parmSize == "VARYING")
                        {
                            parmSize = tokens[t + 2];
                            t++;
                            if (parmCol == "BINARY")
                            {
                                parmCol = "VARBINARY";
                            }
                            else
                            {
                                parmCol = "VARCHAR";
                            }
                        }
                        t++;

                        // define this parameter
                        if (!isFunction)
                        {
                            continue;
                        }

                        AddParm(parmName, parmInOut, parmCol, parmSize);
                        parmName = " ";
                        parmInOut = " ";
                        parmCol = " ";
                        parmSize = " ";
                        continue;

                    case "DECIMAL":
                    case "DEC":
                    case "NUMERIC":
                    case "MONEY":

                        // need to check if length has been specified parms WITH comma?
                        //
                        parmCol = tokens[t];
                        parmSize = tokens[t + 1];

                        // indicates decimal has comma inside eg (4,2)
                        // leave comma delimiter on parmlth
                        if (parmSize.EndsWith(","))
                        {
                            parmSize += tokens[t + 2];
                            tokens[t + 2] = " ";
                        }

                        // define this parameter
                        if (!isFunction)
                        {
                            continue;
                        }

                        AddParm(parmName, parmInOut, parmCol, parmSize);
                        parmName = " ";
                        parmInOut = " ";
                        parmCol = " ";
                        parmSize = " ";
                        continue;
                }

                // not a command set the name if its a character and not nused
                if (parmInOut == " " || parmInOut.StartsWith("0"))
                {
                    parmInOut = tokens[t];
                }

                // build the parameter definition
                if (parmDetect)
                {
                    AddParm(parmName, parmInOut, parmCol, parmSize);
                    parmName = " ";
                    parmInOut = " ";
                    parmCol = " ";
                    parmSize = " ";
                }

            }
            // The final parameter has no trailing comma, so it is flushed here. AddParm ignores it
            // when both type and direction are empty.
            AddParm(parmName, parmInOut, parmCol, parmSize);
        }

        //
        // parameters - create entry in parm list
        //  NOTE: any parameter type can be nullable - check -prm
        //
        private void AddParm(string pType, string pName, string pCol, string plth)
        {
            // check is this is a duplicated command
            if ((pCol == " " && pType == " "))
            {
                return;
            }

            spParms = new ParmList();

            //
            // remove " quotes and add separately
            if (pName.Contains('\"'))
            {
                pName = pName.TrimStart('\"');
                pName = pName.TrimEnd('\"');
            }

            // remove comma from name (handles multiple parms declartion)
            if (pName.Contains(','))
            {
                pName = " ";
            }

            if (isFunction)
            {
                // In functions, a parameter without a direction defaults to IN.
                if (pType == " ")
                {
                    pType = "IN";   // defaults to 'in'
                }
            }

            spParms.ParmName = pName;

            //
            // User has specified the converison of character toDate, Time or datetime
            // so change the datatype to a suitable CLR type
            //
            if (convertDataTime)
            {
                switch (pCol.ToUpper())
                {
                    case "DATE":
                        pCol = "SMALLDATETIME";
                        break;
                    case "TIME":
                        pCol = "TIMESPAN";
                        break;
                    case "TIMESTAMP":
                        pCol = "DATETIME2";
                        break;
                }
            }
            spParms.DataType = pCol.ToUpper();
            spParms.ParmLength = plth;
            spParms.ParmType = pType.ToUpper();

            //
            // Based on the control of the parameters adjust is nullable to 
            // correct value
            //
            switch (parmStyle)
            {
                case PARMSTYLE.GENERAL:
                    spParms.IsNullable = false;
                    break;

                case PARMSTYLE.GENERAL_WITH_NULLS:
                    spParms.IsNullable = true;
                    break;

                case PARMSTYLE.SQL:
                    // all sql function procedures allow nulls using indicator variables
                    if (isFunction)
                    {
                        spParms.IsNullable = true;
                    }
                    else
                    {
                        spParms.IsNullable = true;
                    }
                    break;

                default:
                    spParms.IsNullable = false;
                    break;
            }

            parmData.Add(spParms);
        }

        //
        // Determines the HV data type for the class property for the input/output
        // variable based on the dataType property
        //
        // Note: nullable strong types assumed to be used
        //
        private string GetHvType(string dataType, string dataLth, ParmList cols)
        {
            //
            // This SPD requires IL using AsIs for binary and images
            // so set length if greater than 4000 to -1
            //
            //
            int dType = 0;
            try
            {
                dType = Convert.ToInt32(dataLth);
            }
            catch (Exception)
            {
                dType = 0;
            }
            // Character and binary lengths of 4000 or more are emitted as MaxSize = -1. The
            // trailing space is removed by the TrimEnd calls below. A length that is empty, " " or
            // not numeric parses as 0 and is kept as written.
            if (dType >= 4000)
            {
                dataLth = "-1 ";
            }

            // "?" is never returned, because every path below assigns retVal. Unknown types yield
            // the text "Unsupported", which lands in the generated linkage line.
            string retVal = "?";

            // Nullable parameters map to SqlTypes so the generated code can test IsNull.
            // Non-nullable ones use native COBOL or CLR types. The nullable switch upper-cases the
            // type name; the native switch compares it as stored, which AddParm has already
            // upper-cased.
            if (cols.IsNullable)
            {
                switch (dataType.ToUpper())
                {
                    case "TINYINT":
                        retVal = "type System.Data.SqlTypes.SqlByte" + isNull + ")";
                        break;
                    case "SMALLINT":
                        retVal = "type System.Data.SqlTypes.SqlInt16" + isNull + ")";
                        break;
                    case "INT":
                    case "INTEGER":
                        retVal = "type System.Data.SqlTypes.SqlInt32" + isNull + ")";
                        break;
                    case "BIGINT":
                        retVal = "type System.Data.SqlTypes.SqlInt64" + isNull + ")";
                        break;

                    case "CHAR":
                    case "CHARACTER":
                    case @"NCHAR":
                    case "NVARCHAR":
                    case "NVARCHAR(MAX)":
                    case "VARCHAR":
                    case "VARCHAR(MAX)":
                    case "NTEXT":
                    case "TEXT":
                    case "XML":
                    case "GRAPHIC":
                    case "VARGRAPHIC":
                        retVal = "type System.Data.SqlTypes.SqlString" + fixed1 + dataLth.TrimEnd() + isNull2 + ")";
                        break;

                    case "DATE":
                        // DATE, TIME and TIMESTAMP stay strings on the CLR side. NonString marks
                        // them as not plain text. The MaxSize values here (42, 8, 42) differ from
                        // the native branch (10, 8, 26).
                        retVal = "type System.Data.SqlTypes.SqlString" + fixed1 + 42 + isNull2 + ")";
                        cols.NonString = true;
                        break;

                    case "TIME":
                        retVal = "type System.Data.SqlTypes.SqlString" + fixed1 + 8 + isNull2 + ")";
                        cols.NonString = true;
                        break;

                    case "TIMESTAMP":
                        retVal = "type System.Data.SqlTypes.SqlString" + fixed1 + 42 + isNull2 + ")";
                        cols.NonString = true;
                        break;

                    case "BINARY":
                    case "VARBINARY":
                    case "VARBINARY(MAX)":
                    case "IMAGE":
                        retVal = "type System.Data.SqlTypes.SqlBinary" + fixed1 + dataLth.TrimEnd() + isNull2 + ")";
                        break;

                    // allows scale of up to 7 digits
                    case "SMALLDATETIME":
                        retVal = "type System.DateTime " + isNull + ", name Scale = 7)";
                        cols.NonString = true;
                        // Any DateTime or TimeSpan mapping sets genPostDeploy. Because this runs
                        // inside GenMethod, ParseProcedure checks the flag afterwards to decide
                        // whether to emit an ALTER PROCEDURE for this procedure.
                        genPostDeploy = true;
                        break;

                    // allows scale of up to 7 digits
                    case "DATETIME":
                    case "DATETIME2":
                        retVal = "type System.DateTime " + isNull + ", name Scale = 6)";
                        cols.NonString = true;
                        genPostDeploy = true;

                        break;

                    // allows scale of up to 7 digits
                    case "TIMESPAN":
                        retVal = "type System.TimeSpan " + isNull + ", name Scale = 8)";
                        cols.NonString = true;
                        genPostDeploy = true;
                        break;


                    case "DECIMAL":
                    case "NUMERIC":
                    case "MONEY":

                        // The length keeps its comma, so "6,2" splits into precision 6 and scale
                        // 2, and a bare "6" produces a Precision facet with no Scale.
                        string[] decimalParms = dataLth.Split(',');
                        string tvar = "type System.Data.SqlTypes.SqlDecimal";
                        // A function return value uses System.Decimal rather than SqlDecimal,
                        // while parameters keep SqlDecimal.
                        if (cols.ParmType == "RETURN")
                        {
                            tvar = "type System.Decimal";
                        }

                        if (decimalParms.Length > 1)
                        {
                            retVal = tvar + dec1 + decimalParms[0] + dec2 + decimalParms[1] + isNull2 + ")";
                        }
                        else
                        {
                            retVal = tvar + dec1 + decimalParms[0] + isNull2 + ")";
                        }

                        break;

                    case "FLOAT":
                        retVal = "type System.Data.SqlTypes.SqlDouble" + isNull + ")";
                        break;

                    case "REAL":
                        retVal = "type System.Data.SqlTypes.SqlSingle" + isNull + ")";
                        break;

                    default:
                        retVal = "Unsupported";
                        break;
                }
                return retVal;
            }

            // Extended native COBOL/SQL data types - suffix USAGE COMP
            switch (dataType)
            {
                case "TINYINT":
                    retVal = @"BINARY-CHAR";
                    break;
                case "SMALLINT":
                    retVal = @"BINARY-SHORT";
                    break;
                case "INT":
                case "INTEGER":
                    retVal = @"BINARY-LONG";
                    break;
                case "BIGINT":
                    retVal = @"BINARY-DOUBLE";
                    break;

                case "CHAR":
                case "CHARACTER":
                case "NCHAR":
                case "NVARCHAR":
                case "NVARCHAR(MAX)":
                case "VARCHAR":
                case "VARCHAR(MAX)":
                case "NTEXT":
                case "TEXT":
                case "XML":
                case "GRAPHIC":
                case "VARGRAPHIC":
                    // GENFIXEDLENGTH adds IsFixedLength = true to the facet, so the host string is
                    // assumed to match the COBOL PIC length exactly.
                    if (genFixedLth)
                    {
                        retVal = "STRING" + fixed1 + dataLth.TrimEnd() + fixed2 + ")";
                        break;
                    }
                    retVal = "STRING" + fixed1 + dataLth.TrimEnd() + ")";
                    break;

                case "DATE":
                    retVal = "STRING" + fixed1 + 10 + ")";
                    break;

                case "TIME":
                    retVal = "STRING" + fixed1 + 8 + ")";
                    break;

                case "TIMESTAMP":
                    retVal = "STRING" + fixed1 + 26 + ")";
                    break;

                case "BINARY":
                case "VARBINARY":
                case "VARBINARY(MAX)":
                case "IMAGE":
                    if (genFixedLth)
                    {
                        retVal = "type System.Byte[]" + fixed1 + dataLth.TrimEnd() + fixed2 + ")";
                        break;
                    }
                    retVal = "type System.Byte[]" + fixed1 + dataLth.TrimEnd() + ")";
                    break;

                // allows scale of up 7 digits max (up to 9 digits)
                case "SMALLDATETIME":
                    retVal = "type System.DateTime " + dec3 + 7 + ")";
                    genPostDeploy = true;
                    break;

                // allows scale of up 7 digits max (up to 9 digits)
                case "DATETIME":
                case "DATETIME2":
                    retVal = "type System.DateTime " + dec3 + 6 + ")";
                    genPostDeploy = true;
                    break;

                // allows scale of up 7 digits max (up to 9 digits)
                case "TIMESPAN":
                    retVal = "type System.TimeSpan " + dec3 + 8 + ")";
                    genPostDeploy = true;
                    break;


                // set scale to same value as precision by default
                case "DECIMAL":
                case "NUMERIC":
                case "MONEY":
                    string[] decimalParms = dataLth.Split(',');
                    if (decimalParms.Length > 1)
                    {
                        retVal = @"DECIMAL" + dec1 + decimalParms[0] + dec2 + decimalParms[1] + ")";
                    }
                    else
                    {
                        retVal = @"DECIMAL" + dec1 + decimalParms[0] + ")";
                    }
                    break;

                case "FLOAT":
                    retVal = @"FLOAT-LONG";
                    break;

                case "REAL":
                    retVal = @"FLOAT-SHORT";
                    break;

                default:
                    retVal = "Unsupported";
                    break;
            }

            return retVal;
        }

        //
        // Generate data definition - this generates the boiler
        // plate statements that are the same for all sources.
        //
        //   $set sql(dbman=ado behavior=optimized dialect=mainframe) 
        //          
        //          note when in strict mode for DB2 - something does not 
        //          like our linkage calling the embedded SQL by the name of the SP in PDB
        //          so we specify compromise and HCOSS does
        //
        //  Generate interface files - user optionally specifies namespace to use for components etc
        //
        //   $set ilusing(Microsoft.SqlServer.Server) 
        //
        private void GenerateCommonInit(StringBuilder sb)
        {
            sb.Append("      ");
            sb.Append(@"* $set dialect(mf) charset(ascii) " + "\r\n");

            sb.Append("      ");
            if (genHCOSS)
            {
                sb.Append(@"$set sql(dbman=ado behavior=optimized dialect=mainframe nocheck)" + "\r\n");
            }
            else
            {

                sb.Append(@"$set sql(dbman=ado behavior=optimized)" + "\r\n");
            }

            sb.Append("      ");
            sb.Append(@"$set sourceformat(variable) runtime-encoding(ANSI)" + "\r\n");

            // this is ilusing and ilusing, and runtime check is deliberate - don't change
            //
            sb.Append("      ");
            sb.Append(@"$set ilusing(Microsoft.SqlServer.Server) " + "\r\n");

            sb.Append("      ");
            sb.Append(@"$set notrunc " + "\r\n");

            // init.
            generateDir = false;
        }

        //
        // Generate cobol ADO CLR source
        //
        private void GenerateCommonStart(StringBuilder sb)
        {
            // A schema-qualified name such as "dbo.MYPROC" is split here. SchemaName is kept for
            // the ALTER script, and ProcedureName becomes the bare name used for the class and
            // method. With more than one dot, only the first two parts are kept.
            string[] tokens = ProcedureName.Split('.');
            if (tokens.Length > 1)
            {
                SchemaName = tokens[0];
                ProcedureName = tokens[1];
            }
            else
            {
                SchemaName = " ";
            }

            // ProcedureName of " " (length 1) is the "no procedure seen" sentinel, so nothing is
            // generated.
            if (ProcedureName.Length <= 1)
            {
                return;
            }

            // Only one class required even if we generate multiple SQL procedures
            if (genClass)
            {
                //
                // Generate the chart class-id fro execuing the SP...
                sb.Append("       ");
                sb.Append("class-id " + ProcedureName + "_CLASS is partial. \r\n");
                className = ProcedureName + "_CLASS";
                genClass = false;
            }

            sb.Append("       ");
            sb.Append("method-id ");
            sb.Append(ProcedureName);
            if (isFunction)
            {
                sb.Append(" static attribute SqlFunctionAttribute. \r\n");
            }
            else
            {
                sb.Append(" static attribute SqlProcedureAttribute. \r\n");
            }

            sb.Append("       ");
            sb.Append("local-storage section. \r\n\r\n");
            
            // Incase parameters are not specified
            short p = 0;
            foreach (ParmList item in parmData)
            {
                // Parameters declared without a name get ARG1, ARG2, and so on. The counter only
                // advances for unnamed ones, so a list of named, unnamed, unnamed parameters
                // yields ARG1 and ARG2. The assigned name is written back to the item, and every
                // later generator uses it.
                if (item.ParmName == " ")
                {
                    p++;
                    item.ParmName = "ARG" + p.ToString();
                }
                
                // Generate a data definition for the host variable
                //
                string ln = FormatLine("ls", item.ParmName, item.DataType, item.ParmLength);

                sb.Append(ln);
                sb.Append("\r\n");
            }

            // add local variables for conversion/time of 
            // 
            sb.AppendLine("       01  ts_format   string.");
            sb.AppendLine("       01  time_hh     binary-long.");
            sb.AppendLine("       01  time_mm     binary-long.");
            sb.AppendLine("       01  ls_dt       type DateTime.");
            sb.AppendLine("       01  ls_SqlRts   type WeldeTix.WeldeTix.");

            // must be able to generate output for SQLCODE SQLSTATE
            if (generateMsg)
            {
                sb.Append(@"       01  MFSQLMESSAGETEXT PIC X(");
                sb.Append(lthMsg.Trim());
                sb.Append(@"). " + "\r\n");
                generateMsg = false;
            }

            sb.Append("\r\n\r\n\r\n");

            //
            // Generate NULL indicator table 
            //
            if (parmStyle == PARMSTYLE.GENERAL_WITH_NULLS && parmData.Count > 0)
            {
                sb.Append("       ");
                sb.Append("*>  NULL indicator table for INPUT/OUTPUT Param[eters " + "\r\n");
                sb.Append("       01  INDARRAY." + "\r\n");
                sb.Append(@"           03 INDVAR       PIC S9(4) BINARY OCCURS ");
                sb.Append(parmData.Count.ToString());
                sb.Append(" TIMES." + "\r\n\r\n");
            }

            //
            // Generate for SQL PARAMETER STYLE SQL - see manital for data types for function
            //
            if (isFunction && parmStyle == PARMSTYLE.SQL)
            {
                //
                // Generate indicator variables for each input/output parameter
                p = 0;
                string ln;
                foreach (ParmList item in parmData)
                {
                    ln = FormatLine("IND", item.ParmName, @"SMALLINT", "2");

                    sb.AppendLine(ln);
                }

                sb.AppendLine(" ");

                //
                // Generate for SQL SQLSTATE
                //
                //
                sb.Append("      ");
                sb.Append("*> Functionality in following parameters not support under SQL CLR\r\n");
                ln = FormatLine("UDF-SQLSTATE", "", @"CHAR", "5");
                sb.AppendLine(ln);
                ln = FormatLine("UDF-FUNC", "", "VARCHAR", "137");
                sb.AppendLine(ln);
                ln = FormatLine("UDF-SPEC", "", "VARCHAR", "128");
                sb.AppendLine(ln);
                ln = FormatLine("UDF-DIAG", "", "VARCHAR", "70");
                sb.AppendLine(ln);

                // scratchpad
                if (genScratchpad)
                {
                    ln = FormatLine("UDF-SCRATCHPAD", "", "VARCHAR", sizeScratchpad);
                    sb.AppendLine(ln);
                }

                // call type
                if (genCallType)
                {
                    ln = FormatLine("UDF-CALL-TYPE", "", @"INT", "4");
                    sb.AppendLine(ln);
                }

                // dbinfo
                if (genDbinfo)
                {
                    ln = FormatLine("UDF-DBINFO", "", @"CHAR", "768");
                    sb.AppendLine(ln);
                }
                sb.Append("\r\n\r\n\r\n");
            }

            //
            // Generate for SQL PARAMETER STYLE SQL - see manital for data types for procedure
            //
            if (!isFunction && parmStyle == PARMSTYLE.SQL)
            {
                //
                // Generate indicator variables for each input/output parameter
                p = 0;
                string ln;
                foreach (ParmList item in parmData)
                {
                    ln = FormatLine("IV-", item.ParmName, @"SMALLINT", "2");

                    sb.AppendLine(ln);
                }

                sb.AppendLine(" ");

                //
                // Generate for SQL SQLSTATE
                //
                //
                sb.Append("      ");
                sb.Append("*> Functionality in following parameters not support under SQL CLR\r\n");
                ln = FormatLine("DSQLSTATE", "", @"CHAR", "5");
                sb.AppendLine(ln);
                ln = FormatLine("DSPNAME", "", "VARCHAR", "27");
                sb.AppendLine(ln);
                ln = FormatLine("DSPECNAME", "", "VARCHAR", "18");
                sb.AppendLine(ln);
                ln = FormatLine("DDIAGMSG", "", "VARCHAR", "70");
                sb.AppendLine(ln);

                sb.Append("\r\n\r\n\r\n");
            }
        }

        //
        // Generate and indent the COBOL data  definition line
        //
        private string FormatLine(string p0, string p1, string p2, string p3)
        {
            StringBuilder lsb = new StringBuilder("       01  ");

            // Underscores become hyphens to form a COBOL data name, so "ls" + "CUST_ID" gives
            // "lsCUST-ID". Every later reference to the local variable must apply the same Replace
            // to match.
            string pname = p0 + p1.Replace('_', '-');
            lsb.Append(pname);
            // VARCHAR and VARGRAPHIC become a group item, so the 01 name ends with a period. The
            // length and text subfields follow at level 49.
            if (p2 == "VARCHAR" || p2 == "VARGRAPHIC")
            {
                lsb.Append(".");
            }
            else
            {
                PadLine(lsb);
            }
            StringBuilder tvar;

            switch (p2)
            {
                case "INT":
                case "INTEGER":
                    lsb.Append(@"     PIC S9(9) BINARY.");
                    break;
                case "SMALLINT":
                    lsb.Append(@"     PIC S9(4) BINARY.");
                    break;
                case "BIGINT":
                    lsb.Append(@"     PIC S9(18) BINARY.");
                    break;

                case "CHAR":
                    lsb.Append(@"     PIC X(");
                    lsb.Append(p3);
                    lsb.Append(@").");
                    break;

                case "DATE":
                case "SMALLDATETIME":
                    lsb.Append(@"     PIC X(10).");
                    break;

                case "TIME":
                case "TIMESPAN":
                    lsb.Append(@"     PIC X(08).");
                    break;

                case "TIMESTAMP":
                case "DATETIME":
                case "DATETIME2":
                    lsb.Append(@"     PIC X(26).");
                    break;

                case "ROWID":
                    // Data types without a case, such as TINYINT, CHARACTER or MONEY, fall to the
                    // default and produce "NOT SUPPORTED YET." in the generated declaration.
                    lsb.Append(@"     SQL TYPE IS ROWID.");
                    break;

                case "DOUBLE":
                case "FLOAT":
                    lsb.Append(@"     USAGE COMP-2.");
                    break;

                case "REAL":
                    lsb.Append(@"     USAGE COMP-1.");
                    break;

                case "GRAPHIC":
                    lsb.Append(@"     PIC G(");
                    lsb.Append(p3);
                    lsb.Append(@").");
                    break;

                case "BINARY":
                    lsb.Append(@"     SQL TYPE BINARY(");
                    lsb.Append(p3);
                    lsb.Append(@").");
                    break;

                case "VARBINARY":
                    lsb.Append(@"     SQL TYPE VARBINARY(");
                    lsb.Append(p3);
                    lsb.Append(@").");
                    break;
                case "BLOB":
                case "IMAGE":
                    lsb.Append(@"     SQL TYPE LONG-VARBINARY(");
                    lsb.Append(p3);
                    lsb.Append(@").");
                    break;

                case "DECIMAL":
                case "NUMERIC":
                    lsb.Append(@"     PIC ");
                    FormatDec(p3, lsb);
                    break;

                case "VARCHAR":
                    // VARCHAR define
                    lsb.Append(@"" + "\r\n");

                    // Varchar length        03  XXXX-LEN           PIC S9(4) BINARY.
                    //
                    tvar = new StringBuilder(@"           49 " + pname);
                    tvar.Append(varExt);
                    PadLine(tvar);
                    tvar.Append(@"     PIC S9(4) BINARY." + "\r\n");
                    lsb.Append(tvar);

                    //        03  XXXX-TXT           PIC X(40).
                    //
                    tvar = new StringBuilder(@"           49 " + pname + "-TXT");
                    PadLine(tvar);
                    tvar.Append(@"     PIC X(");
                    tvar.Append(p3);
                    tvar.Append(@").");
                    lsb.Append(tvar);
                    break;

                case "VARGRAPHIC":
                    // VARCHAR define
                    lsb.Append(@"" + "\r\n");

                    // Varchar length        03  XXXX-LEN           PIC S9(4) BINARY.
                    //
                    tvar = new StringBuilder(@"           49 " + pname);
                    tvar.Append(varExt);
                    PadLine(tvar);
                    tvar.Append(@"     PIC S9(4) BINARY." + "\r\n");
                    lsb.Append(tvar);

                    //        03  XXXX-TXT           PIC X(40).
                    //
                    tvar = new StringBuilder(@"           49 " + pname + "-TXT");
                    PadLine(tvar);
                    tvar.Append(@"     PIC G(");
                    tvar.Append(p3);
                    tvar.Append(@").");
                    lsb.Append(tvar);
                    break;

                default:
                    lsb.Append(@"     NOT SUPPORTED YET.");
                    break;
            }

            return lsb.ToString();
        }

        //
        // Tries to pad lines to some semblance of indentation...
        //
        private void PadLine(StringBuilder lsb)
        {
            // Pads the builder to a total length of 34 characters so the PIC clause lines up. For
            // example, a 20-character line gets 14 spaces. A line already 34 or longer gets
            // exactly one space, so the clause is never glued to the name.
            int t = 34 - lsb.Length;
            // not enough spaces - just put a single blank
            if (t <= 0)
            {
                lsb.Append(" ");
                return;
            }

            for (int l = 0; l < t; l++)
            {
                lsb.Append(" ");
            }
        }

        //
        // Decimal parm(x,y)
        //
        private void FormatDec(string p, StringBuilder sb)
        {
            char delimiter = ',';
            int leftof = 0;
            int rightof = 0;

            // split into left and right of the decimal...
            string[] split = p.Split(delimiter);

            //
            // no comma - specify x as DECIMAL PIC S9(x) COMP-3
            if (split.Length == 1)
            {
                sb.Append("S9(");
                sb.Append(p);
                sb.Append(")  COMP-3.");
                return;
            }

            // Conver and adjust...
            try
            {
                // Three or more comma parts, such as "1,2,3", match neither branch, so nothing
                // after "PIC " is appended.
                if (split.Length == 2)
                {
                    leftof = Convert.ToInt32(split[0]);
                    rightof = Convert.ToInt32(split[1]);

                    // Adjust left of dec to include right of digits 
                    //   SO dec(6,4) becomes 666,44
                    leftof = leftof - rightof;

                    // must add at least one digit left of point
                    if (leftof > 0)
                    {
                        sb.Append("S9(");
                        sb.Append(leftof.ToString());
                        if (rightof > 0)
                        {
                            sb.Append(")V9(");
                            sb.Append(rightof.ToString());
                        }
                        sb.Append(")  COMP-3.");
                    }
                    else
                    {
                        sb.Append("SV9(");
                        sb.Append(rightof.ToString());
                        sb.Append(")  COMP-3.");
                    }

                }
            }
            catch (Exception)
            {
                sb.Append("INVALID VALUE ");
                sb.Append(p);
            }
        }

        //
        // Generate linkage section from thye parmslit extracted
        // from the stored procedure definition - convert SQL data types
        // to the required HV type. For character types we must define
        // the MaxSize property for the Hv type. 
        //
        private void GenerateLinkage(StringBuilder sb)
        {

            // procedure division.
            //
            //      by value xxx as type byte string
            //      by output yyy as type int32
            //      by refe
            //      returning r as tyoe type System.Data.Sq..
            //
            sb.Append("       ");

            // Check if we have any parms - if so break line else pop on procedure division
            //
            if (parmData.Count > 0)
            {
                sb.Append(@"procedure division using ");
            }
            else
            {
                sb.AppendLine(@"procedure division.");
                return;
            }

            // parameter lines use a leading comma...
            //
            bool out1 = false;
            string tvar = " ";
            foreach (ParmList item in parmData)
            {
                if (out1)
                {
                    sb.Append(",\r\n");
                }

                sb.Append(tvar);

                //
                // set directional mode of input output using parm type
                //
                switch (item.ParmType)
                {
                    case "IN":
                        sb.Append("by value     ");
                        break;
                    case "INOUT":
                        sb.Append(@"by reference ");
                        break;
                    case "OUT":
                        sb.Append(@"by output    ");
                        break;
                    case "RETURN":
                        sb.Append(@"returning    ");
                        break;
                    default:
                        sb.Append(" >* Invalid parameter type ");
                        break;
                }

                // parameter name - control length of parm names
                string parm = parmPrefix.TrimEnd() + item.ParmName.Replace('-','_');
                // Interface names are cut to 30 characters, so a 35-character name keeps its first
                // 30. InterfaceName stores the cut form, and later steps and the ALTER script must
                // use that stored name.
                if (parm.Length < 31)
                {
                    sb.Append(parm);
                    item.InterfaceName = parm;
                }
                else
                {
                    sb.Append(parm.Substring(0, 30));
                    item.InterfaceName = parm.Substring(0, 30);
                }

                // Dont add to this list simply used to start one space in on long lines
                tvar = "                                 ";

                // END
                sb.Append(" as ");

                // Get the prorper CLR Hv property type mapping to the SQL data type            
                string l1 = GetHvType(item.DataType, item.ParmLength, item);
                sb.Append(l1);
                out1 = true;
            }
            sb.Append(". \r\n\r\n\r\n");
        }

        //
        // Translate and move input data values into Hv parameters for input/output parameters
        // Signaling of no value = SQL NULL is different for procedures and functions.
        //
        // Function parameters with nulls:
        //       - in/output data is move to local variables mapping the COBOL parameter defn
        //       - if the input parameter is NULL the ind parameter is SET to -1, else zero
        // 
        // Procedure parameters with NULLS:
        //       - input data passed as the local variable mapping the COBOL parameter defn
        //       - NULL detected by IsNull parm in Hv (probbaly adios data structure)
        //       - move Hv.ValueOf to local variable COBOL parameter defn
        //
        private void GenerateMoveInput(StringBuilder sb)
        {
            sb.Append("       ");
            sb.Append("*>  MOVE INPUT data to COBOL parameters\r\n");

            //
            // may have to move float to text 
            //
            string lsVar = null;
            // output generated 
            StringBuilder tvar;

            // used to generate indicators for function only
            short p = 0;

            foreach (ParmList item in parmData)
            {
                ///
                // Increment counter used for indicator table variables
                p++;

                tvar = new StringBuilder();
                //
                // Generate Null detection code for input/outputs
                //
                if (item.IsNullable)
                {
                    //
                    // NULLS are only generated for input and output parameters
                    // 
                    if ((item.ParmType == "IN" || item.ParmType == "INOUT"))
                    {
                        lsVar = "ls" + item.ParmName.Replace('_', '-');
                        tvar.Append("           ");

                        // no checks for TIMESPAN / DATETIME - DATETIME2
                        string tstr = item.DataType;
                        // DateTime and TimeSpan parameters get no IsNull test, so no IF or END-IF
                        // is generated for them.
                        if (tstr != "DATETIME" && tstr != "DATETIME2" && tstr != "SMALLDATETIME"
                              && tstr != "TIMESPAN")
                        {

                            tvar.Append("  IF ");
                            tvar.Append(item.InterfaceName + "::IsNull" + "\r\n");
                            tvar.Append(@"               MOVE -1   TO  ");

                            // For nullable user defined SQL do not use indicator table...
                            if (isFunction)
                            {
                                tvar.AppendLine("IND" + item.ParmName.Replace('_', '-'));
                            }

                            // indicator variable for input/input/output host parameters
                            // parameter-style sql specified length 02 defn
                            else if (parmStyle == PARMSTYLE.SQL)
                            {
                                tvar.AppendLine("IV-" + item.ParmName.Replace('_', '-'));
                            }
                            // parameter-style with nulls use table
                            else
                            {
                                tvar.AppendLine("INDVAR(" + p.ToString() + ")");
                            }
                            tvar.AppendLine("            ELSE");
                        }

                        string dt = item.DataType;
                        switch (dt)
                        {
                            //
                            // If this is a varchar requires the len member to be initialized
                            //
                            case "VARCHAR":
                            case "VARGRAPHIC":
                                tvar.Append("           ");
                                tvar.Append("  SET ");

                                // append first 30 chars to avoid severity 8 overflow on coibol name
                                if (lsVar.Length < 31)
                                {
                                    tvar.Append(lsVar);
                                }
                                else
                                {
                                    tvar.Append(lsVar.Substring(0, 30));
                                }

                                tvar.Append(varExt);

                                PadLine(tvar);

                                tvar.Append(@"TO ");
                                tvar.Append(item.InterfaceName);
                                tvar.Append("::Value::Length");
                                tvar.Append("\r\n");

                                //
                                // GENERATE
                                StringBuilder tvar2 = new StringBuilder();
                                tvar2.Append("          ");
                                tvar2.Append("   SET ");
                                if (lsVar.Length < 31)
                                {
                                    tvar2.Append(lsVar);
                                }
                                else
                                {
                                    tvar2.Append(lsVar.Substring(0, 30));
                                }
                                tvar2.Append("-TXT" + "(1:");

                                if (lsVar.Length < 31)
                                {
                                    tvar2.Append(lsVar);
                                }
                                else
                                {
                                    tvar2.Append(lsVar.Substring(0, 30));
                                }
                                tvar2.Append(varExt + ")");

                                PadLine(tvar2);

                                tvar2.Append("TO ");
                                tvar2.Append(item.InterfaceName);
                                tvar2.Append("::Value");
                                tvar.Append(tvar2);
                                tvar.Append("\r\n");
                                tvar.AppendLine("            END-IF");
                                break;

                            //
                            // Convert COBOL YYYY-MM-DD to culture VB DataTime format
                            //
                            case "SMALLDATETIME":
                                switch (formatDate)
                                {
                                    case DATEFMT.EUR:
                                        tvar.Append("              set ts_format to \"dd.MM.yyyy\"\r\n");
                                        break;
                                    case DATEFMT.USA:
                                        tvar.Append(@"              set ts_format to ""MM/dd/yyyy""" + "\r\n");
                                        break;
                                    default:
                                        tvar.Append(@"              set ts_format to ""yyyy-MM-dd""" + "\r\n");
                                        break;
                                }
                                tvar.Append("               SET ");
                                tvar.Append(lsVar);
                                tvar.Append("   TO ");
                                tvar.AppendLine(item.InterfaceName + "::ToString(ts_format)");
                                break;

                            //
                            // Convert COBOL HH:MM:SS  to culture VB DataTime format
                            //
                            case "TIMESPAN":
                                switch (formatTime)
                                {
                                    case TIMEFMT.ISO:
                                    case TIMEFMT.EUR:
                                        tvar.Append(@"  set ts_format to ""hh\.mm\.ss""");
                                        tvar.Append("\r\n");
                                        break;
                                    //
                                    // Convert COBOL HH:MM:SS  to USA culture VB DataTime format
                                    //
                                    case TIMEFMT.USA:
                                        // For USA time, the TimeSpan ticks are loaded into a
                                        // DateTime so that the AM/PM "tt" specifier can be used,
                                        // which a TimeSpan format does not support.
                                        tvar.Append(@"  set ts_format to ""hh':'mm' 'tt """);        // hh'MM 'tt
                                        tvar.Append("\r\n");
                                        tvar.Append("             set ls_dt     to type DateTime::New(");
                                        tvar.Append(item.InterfaceName + "::Ticks())");
                                        tvar.Append("\r\n");
                                        break;
                                    case TIMEFMT.JIS:
                                        tvar.Append(@"  set ts_format to ""hh\:mm\:ss""");
                                        tvar.Append("\r\n");
                                        break;

                                }

                                tvar.Append("             SET ");
                                tvar.Append(lsVar);
                                tvar.Append("   TO ");
                                if (formatTime == TIMEFMT.USA)
                                {
                                    tvar.AppendLine("ls_dt::ToString(ts_format)");
                                }
                                else
                                {
                                    tvar.AppendLine(item.InterfaceName + "::ToString(ts_format)");
                                }
                                break;

                            // Convert COBOL YYYY-MM-DD to culture VB DataTime format
                            //
                            case "DATETIME":
                            case "DATETIME2":
                                tvar.Append(@"              set ts_format to ""yyyy-MM-dd-HH.mm.ss.ffffff""");
                                tvar.Append("\r\n");

                                tvar.Append("               SET ");
                                tvar.Append(lsVar);
                                tvar.Append("   TO ");
                                tvar.Append(item.InterfaceName);
                                tvar.Append("::ToString(ts_format)");
                                tvar.Append("\r\n");
                                break;

                            default:
                                tvar.Append("               SET ");
                                tvar.Append(lsVar);
                                tvar.Append("   TO ");
                                tvar.AppendLine(item.InterfaceName + "::Value");
                                tvar.AppendLine("            END-IF");
                                break;
                        }

                        sb.Append(tvar);
                    }
                }
                ///
                // -- Generate no null processing for input/outputs
                ///
                else
                {
                    if ((item.ParmType == "IN" || item.ParmType == "INOUT"))
                    {
                        tvar.Append("           ");

                        // Get datatype to convert from SQLCLR
                        // host variable to local parameter for call
                        //
                        lsVar = "ls" + item.ParmName.Replace('_', '-');
                        string dt = item.DataType;
                        switch (dt)
                        {
                            //
                            // Convert COBOL HH:MM:SS  to culture VB DataTime format
                            //
                            // NULLSS are not allowed/ignored on TIME, SMALLDATETIME and DATETMIME
                            // hence there is no test for blank date time in the generated cobol
                            //
                            case "TIMESPAN":
                                switch (formatTime)
                                {
                                    case TIMEFMT.ISO:
                                    case TIMEFMT.EUR:
                                        tvar.Append(@"  set ts_format to ""hh\.mm\.ss""");
                                        tvar.Append("\r\n");
                                        break;
                                    //
                                    // Convert COBOL YYYY-MM-DD to USA culture VB DataTime format
                                    //     nb XX use ls_dt to work around index out of range exception
                                    //
                                    case TIMEFMT.USA:
                                        tvar.Append(@"  set ts_format to ""hh':'mm' 'tt """);        // hh'MM 'tt
                                        tvar.Append("\r\n");
                                        tvar.Append("             set ls_dt     to type DateTime::New(");
                                        tvar.Append(item.InterfaceName + "::Ticks())");
                                        tvar.Append("\r\n");
                                        break;
                                    case TIMEFMT.JIS:
                                        tvar.Append(@"  set ts_format to ""hh\:mm\:ss""");
                                        tvar.Append("\r\n");
                                        break;

                                }

                                tvar.Append("             SET ");
                                tvar.Append(lsVar);
                                tvar.Append("   TO ");
                                if (formatTime == TIMEFMT.USA)
                                {
                                    tvar.AppendLine("ls_dt::ToString(ts_format)");
                                }
                                else
                                {
                                    tvar.AppendLine(item.InterfaceName + "::ToString(ts_format)");
                                }

                                break;

                            //
                            // Convert COBOL YYYY-MM-DD to culture VB DataTime format
                            //
                            case "SMALLDATETIME":
                                switch (formatDate)
                                {
                                    case DATEFMT.EUR:
                                        tvar.Append("  set ts_format to \"dd.MM.yyyy\"\r\n");
                                        break;
                                    case DATEFMT.USA:
                                        tvar.Append(@"  set ts_format to ""MM/dd/yyyy""" + "\r\n");
                                        break;
                                    default:
                                        tvar.Append(@"  set ts_format to ""yyyy-MM-dd""" + "\r\n");
                                        break;
                                }

                                tvar.Append("             set ");
                                if (lsVar.Length < 31)
                                {
                                    tvar.Append(lsVar);
                                }
                                else
                                {
                                    tvar.Append(lsVar.Substring(0, 30));
                                }
                                tvar.Append(@"  TO  ");
                                tvar.Append(item.InterfaceName);
                                tvar.Append("::ToString(ts_format)");
                                tvar.Append("\r\n");
                                break;

                            //
                            // Convert COBOL YYYY-MM-DD-HH:MM:SS to culture VB DataTime format
                            //
                            case "DATETIME":
                            case "DATETIME2":
                                tvar.Append(@"  set ts_format to ""yyyy-MM-dd-HH.mm.ss.ffffff""");
                                tvar.Append("\r\n");

                                tvar.Append("             set ");
                                if (lsVar.Length < 31)
                                {
                                    tvar.Append(lsVar);
                                }
                                else
                                {
                                    tvar.Append(lsVar.Substring(0, 30));
                                }
                                tvar.Append(@"  TO  ");
                                tvar.Append(item.InterfaceName);
                                tvar.Append("::ToString(ts_format)");
                                tvar.Append("\r\n");
                                break;

                            //
                            // Varchar - move len and text
                            case "VARCHAR":
                            case "VARGRAPHIC":
                                tvar.Append("  MOVE ");

                                // With GENFIXEDLENGTH, the declared SQL length is moved as the
                                // varying length instead of the runtime string length.
                                if (genFixedLth)
                                {
                                    tvar.Append(item.ParmLength.TrimEnd()); // by passes COBOL host limitation
                                                                            // on the size (x) of PIC X(n) to be incorrect
                                }
                                else
                                {
                                    tvar.Append(item.InterfaceName + "::Length");
                                }
                                PadLine(tvar);

                                tvar.Append("TO ");

                                // append first 30 chars to avoid severity 8 overflow on coibol name
                                if (lsVar.Length < 31)
                                {
                                    tvar.Append(lsVar);
                                }
                                else
                                {
                                    tvar.Append(lsVar.Substring(0, 30));
                                }
                                tvar.Append(varExt);
                                tvar.Append("\r\n");

                                //
                                StringBuilder tvar2 = new StringBuilder();
                                tvar2.Append("          ");
                                tvar2.Append(@"   MOVE ");
                                tvar2.Append(item.InterfaceName);
                                PadLine(tvar2);
                                tvar2.Append("TO ");

                                if (lsVar.Length < 31)
                                {
                                    tvar2.Append(lsVar);
                                }
                                else
                                {
                                    tvar2.Append(lsVar.Substring(0, 30));
                                }
                                tvar2.Append("-TXT(1:");

                                // Destination len value
                                tvar.Append(tvar2);

                                // Origanal len value
                                if (lsVar.Length < 31)
                                {
                                    tvar.Append(lsVar);
                                }
                                else
                                {
                                    tvar.Append(lsVar.Substring(0, 30));
                                }
                                tvar.Append(varExt + ")");
                                tvar.Append("\r\n");
                                break;

                            // ditto
                            //
                            case "VARBINARY":
                                tvar.Append("  MOVE ");
                                if (genFixedLth)
                                {
                                    tvar.Append(item.ParmLength.TrimEnd()); // by passes COBOL host limitation
                                                                            // on the size (x) of PIC X(n) to be incorrect
                                }
                                else
                                {
                                    tvar.Append(item.InterfaceName + "::Length");
                                }
                                PadLine(tvar);

                                tvar.Append("TO ");
                                // append first 30 chars to avoid severity 8 overflow on coibol name
                                if (lsVar.Length < 31)
                                {
                                    tvar.Append(lsVar);
                                }
                                else
                                {
                                    tvar.Append(lsVar.Substring(0, 30));
                                }
                                tvar.Append(varExt);
                                tvar.Append("\r\n");

                                //
                                StringBuilder tvar3 = new StringBuilder();
                                tvar3.Append("          ");
                                tvar3.Append(@"   MOVE ");
                                tvar3.Append(item.InterfaceName);
                                PadLine(tvar3);
                                tvar3.Append("TO ");

                                if (lsVar.Length < 31)
                                {
                                    tvar3.Append(lsVar);
                                }
                                else
                                {
                                    tvar3.Append(lsVar.Substring(0, 30));
                                }
                                // VARBINARY copies into a -VAL subfield, while varchar copies into
                                // -TXT.
                                tvar3.Append("-VAL(1:");   // VAL transacts x'1234' to 1234

                                // Destination len value
                                tvar.Append(tvar3);

                                // Origanal len value
                                if (lsVar.Length < 31)
                                {
                                    tvar.Append(lsVar);
                                }
                                else
                                {
                                    tvar.Append(lsVar.Substring(0, 30));
                                }
                                tvar.Append(varExt + ")");
                                tvar.Append("\r\n");
                                break;

                            //
                            default:

                                tvar.Append("  MOVE ");
                                tvar.Append(item.InterfaceName);
                                PadLine(tvar);
                                tvar.Append("TO ");

                                // append first 30 chars to avoid severity 8 overflow on coibol name
                                if (lsVar.Length < 31)
                                {
                                    tvar.Append(lsVar);
                                }
                                else
                                {
                                    tvar.Append(lsVar.Substring(0, 30));
                                }
                                tvar.Append("\r\n");
                                break;
                        }

                        sb.Append(tvar);
                    }
                }
            }


            // Initialize SQLSTATE AND DIAGNOSTIC TEXT - loaded on exit off call to procedure
            if (!isFunction && parmStyle == PARMSTYLE.SQL)
            {
                sb.Append("           ");
                sb.Append(@" MOVE '00000'  TO  DSQLSTATE");
                sb.Append("\r\n");

                sb.Append("           ");
                sb.Append(@" INITIALIZE DDIAGMSG DSPECNAME DSPNAME");
                sb.Append("\r\n");
            }

            sb.Append("\r\n\r\n");
        }

        //
        //  To generate a static call embedded SQL must be removed at pre-process
        //  otherwise we get invalid IL caused by -cgen cblprecompile.cblc ???
        //
        private void GenerateCall(StringBuilder sb)
        {

            // CALL SPNAME USING
            //
            //
            sb.Append("       ");
            // EXTERNAL NAME, when given, is the program called. Otherwise the procedure name is
            // called.
            if (externalName != null)
            {
                sb.Append("      CALL \"" + externalName + "\"");
            }
            else
            {
                sb.Append("      CALL \"" + ProcedureName + "\"");
            }

            // Parms?
            if (parmData.Count == 0)
            {
                sb.AppendLine(".");
                return;
            }

            // - this allows PROCEDURE ./ PROCEDURE . formats
            if (ProcedureName.Length == 7)
            {
                sb.Append(@"  USING ");
            }
            else
            {
                sb.Append(@" USING ");
            }

            // Arguments are passed in parmData order. The indicator and status fields must follow
            // in the same order as declared in GenerateCommonStart.
            bool out1 = false;
            string tvar = " ";
            foreach (ParmList item in parmData)
            {
                if (out1)
                {
                    sb.Append(",\r\n");
                }

                sb.Append(tvar);
                string lsVar = "ls" + item.ParmName.Replace('_', '-');

                // cut off at 30 chars to avoid severity 9 cobol errors
                if (lsVar.Length < 31)
                {
                    sb.Append(lsVar);
                }
                else
                {
                    sb.Append(lsVar.Substring(0, 30));
                }

                // Dont add to this list simply used to start one space in on long lines
                tvar = "                                    ";

                out1 = true;
            }

            // WITH NULLS appends the whole indicator table after the parameters, with no
            // separating comma.
            if (parmStyle == PARMSTYLE.GENERAL_WITH_NULLS)
            {
                sb.Append("\r\n");
                sb.Append(tvar);
                sb.Append(@"INDARRAY");
            }

            // append indicator varables for user defined function
            if (isFunction && parmStyle == PARMSTYLE.SQL)
            {
                foreach (ParmList item in parmData)
                {
                    if (out1)
                    {
                        sb.Append(",\r\n");
                    }

                    sb.Append(tvar);
                    // support x(30) in call for severity 9 bug
                    string lsVar = "IND" + item.ParmName.Replace('_', '-');
                    if (lsVar.Length < 31)
                    {
                        sb.Append(lsVar);
                    }
                    else
                    {
                        sb.Append(lsVar.Substring(0, 30));
                    }

                    // Dont add to this list simply used to start one space in on long lines
                    tvar = "                                    ";
                    out1 = true;
                }

                //
                // Add SQLSTATE and FUNCTION Specific name host variables
                //
                sb.Append(",\r\n");
                sb.Append(tvar);
                sb.Append(@"UDF-SQLSTATE");  // 5

                sb.Append(",\r\n");
                sb.Append(tvar);
                sb.Append(@"UDF-FUNC");   // 137

                sb.Append(",\r\n");
                sb.Append(tvar);
                sb.Append(@"UDF-SPEC");  // 128

                sb.Append(",\r\n");
                sb.Append(tvar);
                sb.Append(@"UDF-DIAG");  // 70

                // Append the remaining scratchpad, call-type and dbinfo if required
                //
                if (genScratchpad)
                {
                    sb.Append(",\r\n");
                    sb.Append(tvar);
                    sb.Append(@"UDF-SCRATCHPAD");  // len
                }

                if (genCallType)
                {
                    sb.Append(",\r\n");
                    sb.Append(tvar);
                    sb.Append(@"UDF-CALL-TYPE");
                }
            }

            // Function SQL - append sqlstate, function-specname and function-func diag
            //
            if (!isFunction && parmStyle == PARMSTYLE.SQL)
            {
                foreach (ParmList item in parmData)
                {
                    if (out1)
                    {
                        sb.Append(",\r\n");
                    }

                    sb.Append(tvar);
                    // 30 chars max to avoid bug in server 9.0+
                    string lsVar = "IV-" + item.ParmName.Replace('_', '-');
                    if (lsVar.Length < 31)
                    {
                        sb.Append(lsVar);
                    }
                    else
                    {
                        sb.Append(lsVar.Substring(0, 30));
                    }

                    // Dont add to this list simply used to start one space in on long lines
                    tvar = "                                    ";
                    out1 = true;
                }

                //
                // Add SQLSTATE and PROCUDURE SPECIFIC names
                //  NOTE::  cannot return message for severity 8.X - set by PGMM
                //
                sb.Append(",\r\n");
                sb.Append(tvar);
                sb.Append(@"DSQLSTATE");  // 5

                sb.Append(",\r\n");
                sb.Append(tvar);
                sb.Append(@"DSPNAME");   // 137

                sb.Append(",\r\n");
                sb.Append(tvar);
                sb.Append(@"DSPECNAME");  // 128

                sb.Append(",\r\n");
                sb.Append(tvar);
                sb.Append(@"DDIAGMSG");  // 70
            }

            // finish of CALL STMT
            sb.Append(".");
            sb.Append("\r\n\r\n");
        }

        //
        //  Move from local parameters to outbound parmameters/return types/fields
        //      - Do NOT move null values from SQL for null processing
        //
        private void GenerateMoveOutput(StringBuilder sb)
        {
            sb.Append("       ");
            sb.Append(@"*>  MOVE OUTPUT data from COBOL parameters" + "\r\n");

            int p = 0;
            foreach (ParmList item in parmData)
            {
                p++;
                //
                // Null processing
                //
                if (item.ParmType == "OUT" || item.ParmType == "INOUT" || item.ParmType == "RETURN")
                {
                    switch (parmStyle)
                    {
                        case PARMSTYLE.GENERAL_WITH_NULLS:
                            sb.Append("           ");
                            sb.Append("IF INDVAR(");
                            sb.Append(p.ToString());
                            sb.Append(@") = 0  " + "\r\n");
                            break;

                        case PARMSTYLE.SQL:
                            sb.Append("           ");
                            sb.Append("IF " + (isFunction ? "IND" : "IV-") + item.ParmName.Replace('_', '-'));
                            sb.Append(@" = 0  " + "\r\n");
                            break;
                    }
                    //
                    //
                    StringBuilder tvar = new StringBuilder();
                    tvar.Append("           ");
                    string lsVar = "ls" + item.ParmName.Replace('_', '-');
                    switch (item.DataType)
                    {
                        //
                        // VARCHAR needs length calculation and substring
                        //
                        case "VARCHAR":
                        case "VARGRAPHIC":
                            tvar.Append(@"  MOVE ");
                            if (lsVar.Length < 31)
                            {
                                tvar.Append(lsVar);
                            }
                            else
                            {
                                tvar.Append(lsVar.Substring(0, 30));
                            }
                            tvar.Append(@"-TXT");

                            tvar.Append(@"(1:");
                            if (lsVar.Length < 31)
                            {
                                tvar.Append(lsVar);
                            }
                            else
                            {
                                tvar.Append(lsVar.Substring(0, 30));
                            }
                            tvar.Append(varExt + ")");

                            PadLine(tvar);
                            tvar.Append(@"TO ");
                            tvar.Append(item.InterfaceName);
                            tvar.Append("\r\n");
                            break;

                        case "VARBINARY":
                            tvar.Append(@"  MOVE ");
                            if (lsVar.Length < 31)
                            {
                                tvar.Append(lsVar);
                            }
                            else
                            {
                                tvar.Append(lsVar.Substring(0, 30));
                            }
                            tvar.Append(@"-VAL");

                            tvar.Append(@"(1:");
                            if (lsVar.Length < 31)
                            {
                                tvar.Append(lsVar);
                            }
                            else
                            {
                                tvar.Append(lsVar.Substring(0, 30));
                            }
                            tvar.Append(varExt + ")");

                            PadLine(tvar);
                            tvar.Append(@"TO ");
                            tvar.Append(item.InterfaceName);
                            tvar.Append("\r\n");
                            break;

                        // Convert COBOL DATETIME to CLR DATETIME
                        //
                        case "SMALLDATETIME":
                            switch (formatDate)
                            {
                                case DATEFMT.EUR:
                                    tvar.Append(@"set ts_format to ""dd.MM.yyyy""");
                                    break;
                                case DATEFMT.USA:
                                    tvar.Append(@"set ts_format to ""MM/dd/yyyy""");
                                    break;
                                default:
                                    tvar.Append(@"set ts_format to ""yyyy-MM-dd""");
                                    break;
                            }
                            tvar.Append("\r\n");
                            tvar.Append("           ");
                            tvar.Append("set ");
                            tvar.Append(item.InterfaceName);
                            tvar.Append(" TO type DateTime::ParseExact(");
                            if (lsVar.Length < 31)
                            {
                                tvar.Append(lsVar);
                            }
                            else
                            {
                                tvar.Append(lsVar.Substring(0, 30));
                            }
                            tvar.Append(", ts_format, type System.Globalization.CultureInfo::CurrentCulture)");
                            tvar.Append("\r\n");
                            break;

                        // Convert COBOL TIME to CLR DATETIME
                        //
                        case "TIMESPAN":
                            switch (formatTime)
                            {
                                case TIMEFMT.ISO:
                                case TIMEFMT.EUR:
                                    tvar.Append(@"set ts_format to ""hh\.mm\.ss""");
                                    tvar.Append("\r\n");
                                    break;
                                case TIMEFMT.USA:
                                    tvar.Append(@"set ts_format to ");

                                    //append first 30 chars to avoid severity 8 overflow on coibol name
                                    string str = " ";
                                    // For USA time the hour and minute are read from positions 1-2
                                    // and 4-5. Twelve is added when the text contains PM, so
                                    // "02:30 PM" gives 14 and 30.
                                    if (lsVar.Length < 31)
                                    {
                                        str = lsVar;
                                    }
                                    else
                                    {
                                        str = lsVar.Substring(0, 30);
                                    }
                                    tvar.AppendLine(str);
                                    tvar.Append(@"           " + "MOVE ");
                                    tvar.AppendLine(str + @"(1:2)     to  time_hh");
                                    tvar.Append(@"           " + "MOVE ");
                                    tvar.AppendLine(str + @"(4:2)     to  time_mm");
                                    tvar.AppendLine(@"           " + @"if ts_format::Contains(""PM"")");
                                    tvar.AppendLine(@"              " + "add 12 to  time_hh");
                                    tvar.AppendLine(@"           " + "end-if");

                                    break;

                                case TIMEFMT.JIS:
                                    tvar.Append(@"set ts_format to ""hh\:mm\:ss""");
                                    tvar.Append("\r\n");
                                    break;

                            }

                            tvar.Append("           ");
                            tvar.Append("set ");
                            tvar.Append(item.InterfaceName);
                            if (formatTime == TIMEFMT.USA)
                            {
                                tvar.AppendLine(" TO type TimeSpan::New(time_hh, time_mm, 0)");
                            }
                            else
                            {
                                tvar.Append(" TO type TimeSpan::ParseExact(");
                                if (lsVar.Length < 31)
                                {
                                    tvar.Append(lsVar);
                                }
                                else
                                {
                                    tvar.Append(lsVar.Substring(0, 30));
                                }
                                tvar.Append(", ts_format, type System.Globalization.CultureInfo::CurrentCulture)");
                                tvar.Append("\r\n");
                            }

                            break;

                        // Convert COBOL DATETIME to CLR DATETIME
                        //
                        case "DATETIME":
                        case "DATETIME2":
                            tvar.Append(@"set ts_format to ""yyyy-MM-dd-HH.mm.ss.ffffff""");
                            tvar.Append("\r\n");
                            tvar.Append("           ");
                            tvar.Append("set ");
                            tvar.Append(item.InterfaceName);
                            tvar.Append(" TO type DateTime::ParseExact(");
                            if (lsVar.Length < 31)
                            {
                                tvar.Append(lsVar);
                            }
                            else
                            {
                                tvar.Append(lsVar.Substring(0, 30));
                            }
                            tvar.Append(", ts_format, type System.Globalization.CultureInfo::CurrentCulture)");
                            tvar.Append("\r\n");
                            break;

                        default:
                            tvar.Append(@"  MOVE ");

                            // append first 30 chars to avoid severity 8 overflow on coibol name
                            if (lsVar.Length < 31)
                            {
                                tvar.Append(lsVar);
                            }
                            else
                            {
                                tvar.Append(lsVar.Substring(0, 30));
                            }

                            PadLine(tvar);
                            tvar.Append(@"TO ");
                            tvar.Append(item.InterfaceName);
                            tvar.Append("\r\n");
                            break;


                    }
                    sb.Append(tvar);

                    // ELSE and END-IF are only emitted for the two styles that opened an IF above.
                    // GENERAL gets a plain move.
                    if (parmStyle == PARMSTYLE.GENERAL_WITH_NULLS || parmStyle == PARMSTYLE.SQL)
                    {
                        sb.Append("           ");
                        sb.Append("ELSE\r\n");

                        sb.Append("           ");
                        sb.Append("   SET ");
                        sb.Append(item.InterfaceName);
                        sb.Append(@"          TO  NULLS" + "\r\n");

                        sb.Append("           ");
                        sb.Append("END-IF\r\n");


                    }
                }
            }

            sb.Append("\r\n\r\n");

            // get current runtime settings
            // all calls must have at end call add sfollowing to allow sqlce deadlock error detection
            //
            sb.Append("       ");
            sb.AppendLine("*>  GET SQL Runtime for deadlock detection");

            sb.Append("       ");
            sb.AppendLine(@"    exec ado get runtime into :ls_SqlRts end-exec");

            sb.Append("       ");
            // When the runtime reports an aborted CLR call, each output parameter is displayed
            // with a "#@$%:n:" prefix, where n is its 1-based position in parmData.
            sb.AppendLine("    if ls_SqlRts::ClrCallAborted");

            // debug to verifuy outbound params
            char q = '"';
            int p2 = 0;
            p = 0;
            foreach (ParmList item in parmData)
            {
                p++;

                if (item.ParmType == "OUT" || item.ParmType == "INOUT" || item.ParmType == "RETURN")
                {
                    string lsVar = "ls" + item.ParmName.Replace('_', '-');
                    string pname = " ";
                    if (lsVar.Length < 31)
                    {
                        pname = lsVar;
                    }
                    else
                    {
                        pname = lsVar.Substring(0, 30);
                    }
                    p2++;

                    sb.Append("       ");
                    sb.Append("       display ");
                    sb.Append(q.ToString() + "#@$%:");
                    sb.Append(p.ToString() + ":");
                    sb.Append(q.ToString() + " ");
                    sb.AppendLine(pname);
                }
            }

            if (p2 == 0)
            {
                sb.Append("       ");
                sb.Append("       display ");
                sb.AppendLine(q.ToString() + "No output parameters" + q.ToString());
            }

            sb.Append("       ");
            sb.AppendLine("    end-if");
        }

        //
        // end method e.g. return logic
        //
        private void GenerateCommonEnd(StringBuilder sb)
        {
            sb.Append("       ");
            sb.Append(@"    goback." + "\r\n");

            // suppress end program
            sb.Append("       ");
            sb.Append(@"end method. " + "\r\n\r\n");
        }

        // end file
        private void GenerateEnd(StringBuilder sb)
        {
            sb.Append("       ");
            sb.Append(@"end class.");
        }

        //
        // Generate the ALTER statement required for datetime2 column definition...
        // so the  correct parameter is hanaded to clr source
        //
        private void GenerateAlter(StringBuilder sb, StringBuilder ap)
        {
            // No file defined 
            if (postDeployFile == " ")
            {
                sb.AppendLine("       *> No post deployment file specified so can not generate");
                sb.AppendLine("       *> ALTER PROCEDURE " + ProcedureName + " required for DATETIME2 columns");
                return;
            }

            if (SchemaName == " ")
            {
                ap.AppendLine("   ALTER PROCEDURE [" + ProcedureName + "]");
            }
            else
            {
                ap.AppendLine("   ALTER PROCEDURE [" + SchemaName + "].[" + ProcedureName + "]");
            }

            // parameter lines use a leading comma...
            //
            bool out1 = false;
            string tvar = "    ";
            foreach (ParmList item in parmData)
            {
                if (out1)
                {
                    ap.AppendLine(@",");
                }
                ap.Append(tvar);
                // The ALTER parameter name is the stored InterfaceName, including the prefix and
                // the 30-character cut, so it matches the generated method's parameter.
                ap.Append("@" + item.InterfaceName + " [");

                switch (item.DataType)
                {
                    case "TINYINT":
                        ap.Append(@"tinyint]");
                        break;
                    case "SMALLINT":
                        ap.Append(@"smallint]");
                        break;
                    case "INT":
                    case "INTEGER":
                        ap.Append(@"int]");
                        break;
                    case "BIGINT":
                        ap.Append(@"bigint]");
                        break;

                    case "CHAR":
                    case "CHARACTER":
                    case @"NCHAR":
                    case "NVARCHAR":
                    case "VARCHAR":
                        ap.Append("nvarchar](" + item.ParmLength.TrimEnd() + ")");
                        break;

                    case "DATE":
                        ap.Append("nvarchar](10)");
                        break;

                    case "TIME":
                        ap.Append("nvarchar](8)");
                        break;

                    case "TIMESTAMP":
                        ap.Append("nvarchar](26)");
                        break;

                    case "BINARY":
                        ap.Append("binary](" + item.ParmLength.TrimEnd() + ")");
                        break;

                    case "VARBINARY":
                        ap.Append("varbinary](" + item.ParmLength.TrimEnd() + ")");
                        break;
                    // SMALLDATETIME, which is what DATE becomes after conversion, is declared as
                    // SQL date. TIMESPAN is declared as time(0) and DATETIME as datetime2(6).
                    case "SMALLDATETIME":
                        ap.Append("date]");
                        break;

                    case "TIMESPAN":
                        ap.Append("time](0)");
                        break;

                    case "DATETIME":
                    case "DATETIME2":
                        ap.Append("datetime2](6)");
                        break;

                    case "DECIMAL":
                    case "NUMERIC":
                    case "MONEY":

                        string[] decimalParms = item.ParmLength.Split(',');

                        if (decimalParms.Length > 1)
                        {
                            ap.Append("decimal](" + decimalParms[0] + "," + decimalParms[1] + ")");
                        }
                        else
                        {
                            ap.Append("decimal](" + decimalParms[0] + ")");
                        }

                        break;

                    case "FLOAT":
                        ap.Append("float]");
                        break;

                    case "REAL":
                        ap.Append("real]");
                        break;
                }

                switch (item.ParmType)
                {
                    case "INOUT":
                    case "OUT":
                        ap.Append("  OUTPUT");
                        break;
                    case "RETURN":
                        ap.Append(" return ?");
                        break;
                }

                out1 = true;
            }

            ap.AppendLine(" ");
            ap.AppendLine("   WITH EXECUTE AS CALLER");
            ap.AppendLine("   AS");
            // Without a NAMESPACE directive, the placeholder [?namespace?] is written and has to
            // be edited by hand.
            if (NameSpace == " ")
            {
                ap.AppendLine("   EXTERNAL NAME " + "[?namespace?]" + ".[" + className + "].[" + ProcedureName + "]");
            }
            else
            {
                ap.AppendLine("   EXTERNAL NAME " + "[" + NameSpace + "].[" + className + "].[" + ProcedureName + "]");
            }
            ap.AppendLine("   GO");
        }

        private void WriteAlterProc(StringBuilder ap, StringBuilder sb)
        {
            // Check if we have proper setup
            if (postDeployFile == " ")
            {
                MessageBox.Show("No POSTDEPLOY file specified - wrapper generated code may not work", "SPD Generator");
                return;
            }

            // Check if file is quoted
            if (postDeployFile.StartsWith(@"""")) 
            {
                string tvar = postDeployFile.Replace('"', ' ');
                postDeployFile = tvar.Substring(1); // skip leading space...
            }

            // Check if exists - for genimage we need the file in the project and set to post-deploy in file properties
            if (!File.Exists(postDeployFile))
            {
                MessageBox.Show("POSTDEPLOY file: " + postDeployFile + " does not exist - will create file specified but you need to add file to Publish Database project and set BUILD ACTION to POSTDEPLOY in file properties", "SPD Generator");
            }

            // Check if directory doesnt exist and create it...
            string directory = Path.GetDirectoryName(postDeployFile);
            try
            {
                if (!String.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // get the content of -ap statements...
                string content = ap.ToString();

                // Overwrite the dam thing...
                File.WriteAllText(@postDeployFile, content);
            }
            catch (Exception e)
            {
                // Write errors are reported both in the generated source and in a message box. The
                // generated source is still returned.
                sb.AppendLine(@"       *> Error writing POSTDEPLOY file = " + e.Message);
                MessageBox.Show(@"Error writing POSTDEPLOY file = " + e.Message, "SPD Generator");
            }
        }

    }

}
