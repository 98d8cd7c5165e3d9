using System;
using System.Text;

namespace QuabeVex.OpenESQL
{
	/// <summary>
	/// A small class to parse strings
	/// </summary>
	/// <remarks>
	/// Contains helper functions to accept text from strings, and take out necessary information
	/// needed when performing an SQL operation. 
	/// </remarks>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class Util
	{
		
		//INSTANCE VARIABLES
		private string theString;	// String to be parsed
		/// <summary>
		/// Set by lex() together with uc_token; every keyword comparison in this class uses
		/// uc_token, so callers pass keywords in upper case.
		/// </summary>
		private string token;		// The current token
		private string uc_token;	// The current token (uppercased)
		/// <summary>
		/// Index into theString just past the current token, where the next parse() starts.
		/// </summary>
		private int ind;		// Points to the next token to be read
		/// <summary>
		/// Start of the current token (including any leading whitespace), which lets skipTo and
		/// captureTo move back to or slice from it.
		/// </summary>
		private int lastInd;	// Points to the current token read
		/// <summary>
		/// Counts only "?" placeholders consumed by acceptHostVar or optionHostVar, never ":" host
		/// vars.
		/// </summary>
		private int paramCount;		// Counter for dynamic SQL params

		/// <summary>
		/// Return thy minimum of x and y
		/// </summary>
		public static int min(int x, int y)
		{
			if (x < y)
				return x;
			return y;
		}

		/// <summary>
		/// Parse a string into a token.
		/// </summary>
		/// <remarks>
		/// Takes a string starting at position i and walk the chars until we hit 
		/// a logical termination or whitspace is found.
		/// </remarks>
		/// <param name="s">The string to be processed</param>
		/// <param name="i">The index at which to begin the parsing</param>
		/// <param name="stripQuotes">Indicates whether string quotes should be stripped. Quotes are
		/// needed when generating SQL to send to the DB, but not when building host var names for
		/// example.</param>
		/// <returns>The next token</returns>
		public static string parse(string s, ref int i, bool stripQuotes)
		{
			// An empty result means the end of the input was reached; atEnd() relies on this.
			StringBuilder sb = new StringBuilder("");
			int length = s.Length;
			char c;

			// Walk forwards until we get to a non-whitespace character
			while (i < length){
				if (!(char.IsWhiteSpace(s[i])))
					break;
				i++;
			}

			// Else we're at the end of the string
			if (i >= length)
				return sb.ToString();

			// If the first non-whitespace character is a quote...
			if (s[i]=='"' || s[i]=='\'') {
				// c keeps the opening quote so that only the same kind of quote closes the
				// literal, e.g. 'it"s' stays one token.
				c = s[i++];
				if (!stripQuotes)
					sb.Append(c);

				// The opening quote ends the string
				if (i >= length)
					return sb.ToString();

				// Until we hit the closing quote
				while (i < length && s[i] != c){ 
					sb.Append(s[i++]);
					// A literal left open at the end of the input is a syntax error; only an
					// opening quote with nothing after it returns without one.
					if (i>=length){ 
						string msg = QuabeVex.OpenESQL.Error.MsgLookup.GetString("IDS_SQL_MSG_SYNTAXCHK_FAIL");
						throw new Exception(msg);
					}
				}

				// Final quote
				if (!stripQuotes)
					sb.Append(c);

				// Move past the quote char
				i++;
			}
			else {
				// Any other character, such as "(", ",", ":" or "?", becomes a one-character
				// token.
				c = s[i++];
				// Parse an alpha string
				if (char.IsLetterOrDigit(c) || c == '@') { 
					sb.Append(c);
					if (i >= length)	// End of string
						return sb.ToString();
					c = s[i];
					while(char.IsLetterOrDigit(c) || 
						c == '_' || c == '.' || c == '-')
					{
						sb.Append(c);
						i++;
						if (i >= length)
							return sb.ToString();
						c = s[i];
					}
				}
				// Otherwise evaluate the single-char token
				else  
					sb.Append(c);
			}
			return sb.ToString();
		}


		/// <summary>
		/// Check if tthe substring t matches the string s at position i
		/// </summary>
		public static bool matches(string s, int i, string t)
		{
			// If i+t.len runs past the end of our string then no match
			if (i+t.Length > s.Length)		
				return false;

			// For each char in t
			for (int j = 0; j < t.Length; j++)
				// If we find a mismatch
				if (s[i+j] != t[j]) 
					return false;
			// Otherwise yes we match!
			return true;
		}

		/// <summary>
		/// Reads a quoed or space separated string from the SQL buffer
		/// </summary>
		public static string extractString(string s, ref int i)
		{
			// Advance to the end of the next string, taking into account double quotes
			while (s[i] == ' ') 
				i++;
			// The returned text keeps its quotes and the single character that ends it, e.g. "x y"
			// at 0 gives "x " and leaves i at 2.
			int start = i;
			if (s[i++] == '\"') {
				while (s[i++] != '\"'); 
			}
			else {
				while (i < s.Length && s[i++] != ' ');
			}

			// And extract
			return s.Substring(start, i-start);
		}
	
		////////////////////////////////////////////////////////////////
		///// CLASS INSTANCE METHODS ///////////////////////////////////
		////////////////////////////////////////////////////////////////
	
		//**************** INSTANCE VARIABLE ACCESSORS *****************
		/// <summary>
		/// Accessor for the current token
		/// </summary>
		public string Token 
		{
			get {	return token;	}
		}

		/// <summary>
		/// Accessor for the current token (uppercased)
		/// </summary>
		public string UC_Token 
		{
			get {	return uc_token;	}
		}

		/// <summary>
		/// Accessor for the dynamic param counter
		/// </summary>
		public int ParamCount 
		{
			get {	return paramCount;	}
		}

		//************************* CONSTRUCTOR ************************
		/// <summary>
		/// constructor
		/// </summary>
		public Util(string s) 
		{
			ind = 0;
			theString = s;
		}

		/// <summary>
		/// Create an instance, set the first token,  and return the instance pointer
		/// </summary>
		public static Util InitParser(string str)
		{
			// Create an instance
			Util u = new Util(str);

			// Set the first token and return the instance pointer
			u.lex();
			return u;
		}


		//********************** INSTANCE CHARACTER*********************
		
		/// <summary>
		/// Lex the next token
		/// </summary>
		private void lex()
		{
			// Taken before parsing, so lastInd marks where the current token's text begins.
			lastInd = ind;

			// Parse the next token...
			token = parse(theString, ref ind, false);

			// And set the uppercased token
			uc_token = token.ToUpper();
		}


		/// <summary>
		/// If the argument matches the next string, advance to the next token
		/// otherwise raise an error
		/// </summary>
		public void accept(string s)
		{
			// If we're at string s then advance to the next one
			if (uc_token == s)
			{
				lex();
				return;
			}
			// Otherwise raise an error
			else 
			{
				// Comparisons use the upper-cased token, but the message shows the token as it was
				// written.
				string msg = string.Format(QuabeVex.OpenESQL.Error.MsgLookup.GetString("IDS_SQL_MSG_UNEXPECTED_TOKEN"), token.ToString());
				throw new Exception(msg);
			}
		}
	

		/// <summary>
		/// If the next token matces one in the array, advance to the next token, 
		/// otherwise raise an error
		/// </summary>
		/// <remarks>
		/// Used to check that a string is in a list of strings
		/// </remarks>
		public int accept(string[] sa)
		{
			// For each string in the array
			int i = 0;
			// Returns the index of the match in sa; when entries repeat, the first one wins.
			foreach (string s in sa){ 
				// If current token matches advance to the next token
				if (uc_token == s) {
					lex();
					return i;
				}
				i++;
			}

			// Otherwise raise an error
			string msg = string.Format(QuabeVex.OpenESQL.Error.MsgLookup.GetString("IDS_SQL_MSG_WRONG_TOKEN"), flatten(sa), token.ToString());
			throw new Exception(msg);		
		}

		/// <summary>
		/// Flatten out a string array
		/// </summary>
		private string flatten(string[] sa)
		{
			// Output a fattened string array up to a reasonable lenght. This is a good way
			// of explaining the choiced the person may have made
			int i = 0;
			StringBuilder sb = new StringBuilder();
			foreach(string s in sa){
				if (i > 0)
					sb.Append(" or ");
				sb.Append(s);
				++i;
				// Stops after the item that pushes the text past 30 characters, so the last item
				// shown is whole and "..." is added.
				if (sb.Length > 30)
				{
					sb.Append("...");
					break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Test to see if the argument string is a SQL ident
		/// </summary>
		private bool isSQLIdent(string s)
		{
			int l = s.Length;
			// Quick test...
			if (l == 0) 
				return false;
			
			// A quoted name of two or more characters is accepted as it is, whatever it contains.
			if (l > 1 && s[0] == '"' && s[s.Length-1] == '"')
				return true;

			// First char must be a letter
			else if (char.IsLetter(s[0]) || s[0] == '@'){
				// And the rest must be letters, digits, underscores or dots
				foreach(char c in s){
					// The loop also checks the first character, which has already passed; '-' is
					// rejected here although parse() keeps it inside a word.
					if (!(char.IsLetterOrDigit(c) || c == '_' || c == '.'))
						return false;
				}
				return true;
			}		
			else 
				return false;
		}

		/// <summary>
		/// Return thr argument string in quoted form (if necessary)
		/// </summary>
		public string makeSQLIdent(string s)
		{
			// Already quoted or quote un-necessary
			if (isSQLIdent(s))
				return s;

			// Otherwise add em!
			StringBuilder sb = new StringBuilder();
			sb.Append('"');
			sb.Append(s);
			sb.Append('"');
			return sb.ToString();
		}

		/// <summary>
		/// Test to see if the argument string is a COBOL ident
		/// </summary>
		private bool isCOBOLIdent(string s)
		{
			int l = s.Length;
			// Quick test...
			if (l == 0) 
				return false;
			
			// First char must be a letter
			else if (char.IsLetter(s[0])){
				// And the rest must be letters, digits, or hyphens
				foreach(char c in s){
					if (!(char.IsLetterOrDigit(c) || c == '-'))
						return false;
				}
				return true;
			}		
			else 
				return false;
		}

		/// <summary>
		/// Accept any string 
		/// </summary>
		/// <returns>The token</returns>
		public string accept()
		{
			// Capture the current token
			string tkn = token;
			// On to the next
			lex();
			// And return...
			return tkn;
		}

		/// <summary>
		/// Accept any string, returning the uppercased token
		/// </summary>
		/// <returns>The token</returns>
		public string UC_accept()
		{
			// Capture the current token
			string tkn = UC_Token;
			// On to the next
			lex();
			// And return...
			return tkn;
		}


		/// <summary>
		/// Accept the current token, checking to make sure its COBOL compliant. 
		/// </summary>
		/// <returns>The COBOL identifier</returns>
		public string acceptCOBOLIdent()
		{
			// If the current token is a COBOL ident...
			if (isCOBOLIdent(token))
			{
				// Capture the token
				string id = token;
				// On to the next
				lex();
				// And return...
				return id;
			}

			// The current token is not consumed, so the error shows the token that was wrong.
			string msg = string.Format(QuabeVex.OpenESQL.Error.MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_COBOL_TOKEN"), token.ToString());
			throw new Exception(msg);
		}

		/// <summary>
		/// Accept the current token, checking to make sure its a SQL identifier
		/// </summary>
		/// <returns>The SQL identifier</returns>
		public string acceptSQLIdent()
		{
			// If the current token is a SQL ident...
			if (isSQLIdent(token))
			{
				// Capture the token
				string id = token;
				// On to the next
				lex();
				// And return...
				return unquoteIdent(id);
			}

			string msg = string.Format(QuabeVex.OpenESQL.Error.MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_SQL_TOKEN"), token.ToString());
			throw new Exception(msg);
		}


		/// <summary>
		/// Accept an integer from the input
		/// </summary>
		public int acceptInt()
		{
			bool neg;
			int val;

			try {
				// First try to match a +/-
				neg = false;
				// A sign is a separate token from parse(), so "-5" arrives as "-" followed by "5".
				switch(option(new string[] {"+", "-"})) {
					case 0:
						break;
					case 1: 
						neg = true;
						break;
					default:
						break;
				}

				// Accept next token, raises an exception if this fails...
				val = int.Parse(token);
				// If we had a - 
				if (neg)
					val = -val;
				lex();
				return val;
			}
			catch(Exception){
				string msg = string.Format(QuabeVex.OpenESQL.Error.MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_INT"), token.ToString());
				throw new Exception(msg);
			}			
		}

		/// <summary>
		/// Test the curent type and return the type object 
		/// </summary>
		public Type acceptType()
		{
			switch(uc_token){
				case "BOOLEAN":
					lex();
					return typeof(bool);
				case "SBYTE":
					lex();
					return typeof(sbyte);
				case "INT16":
					lex();
					return typeof(Int16);
				case "INT32":
					lex();
					return typeof(Int32);
				case "INT64":
					lex();
					return typeof(Int64);
				case "DATETIME":
					lex();
					return typeof(DateTime);
				case "DECIMAL":
					lex();
					return typeof(decimal);
				case "SINGLE":
					lex();
					return typeof(Single);
				case "DOUBLE":
					lex();
					return typeof(double);
				case "STRING":
					lex();
					return typeof(string);
				case "OBJECT":
					lex();
					return typeof(object);
				case "BYTE":
					lex();
					// "BYTE" must be followed by "ARRAY"; "BYTE" on its own is an error, and the
					// message shows the token after BYTE.
					if (uc_token == "ARRAY"){
						lex();
						return typeof(byte[]);
					}
					else {
						string msg = string.Format(QuabeVex.OpenESQL.Error.MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_ARRAY"), token.ToString());
						throw new Exception(msg);
					}
				default:
					string msg1 = string.Format(QuabeVex.OpenESQL.Error.MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_TYPE"), token.ToString());
					throw new Exception(msg1);
			}
		}

		/// <summary>
		/// Accept a host var, raises an error if it doesnt exist
		/// </summary>
		public void acceptHostVar()
		{
			// A dynamic host var
			switch(token){
				// ADO.NET dynamic SQL param
				case "?":
					// Each "?" takes the next position, so the count must go up in the order the
					// placeholders appear in the text.
					paramCount++;
					lex();
					break;

				// A real host var
				case ":":
					lex();
					// Both ":name" and "::name" are accepted. The name itself is still the current
					// token and is not consumed here.
					if (token == ":")
						lex();
					break;
				default:
					string msg = string.Format(QuabeVex.OpenESQL.Error.MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_HVAR"), token.ToString());
					throw new Exception(msg);
			}
		}

		/// <summary>
		/// Optionally accept a host var
		/// </summary>
		/// <returns>Returns true if a host var was accepted, false otherwise</returns>
		public bool optionHostVar()
		{
			// A dynamic host var
			switch(token){
				// ADO.NET dynamic SQL param
				case "?":
					paramCount++;
					lex();
					return true;

				// A real host var
				case ":":
					lex();
					if (token == ":")
						lex();
					return true;
				default:
					return  false;
			}
		}


		/// <summary>
		/// Option: if the argument matches the current token then advance
		/// </summary>
		/// <returns>Returns true if the optional item is there, false otherwise</returns>
		public bool option(string s)
		{
			// If we're at string s then advance to the next one
			if (uc_token == s)
			{
				lex();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Like option, but just peek at the current token
		/// </summary>
		public bool peek(string s)
		{
			if (uc_token == s)
				return true;
			return false;
		}


		/// <summary>
		/// Option: if the next token matces one in the array, advance to the next token
		/// </summary>
		/// <remarks>
		/// Used to check that a string is in a list of strings
		/// </remarks>
		/// <returns>The index, -1 if not found</returns>
		public int option(params string[] sa)
		{
			// For each string in the array
			int i = 0;
			foreach (string s in sa){ 
				// If current token matches advance to the next token
				if (uc_token == s) {
					lex();
					return i;
				}
				i++;
			}

			return -1;
		}

		/// <summary>
		/// Test if the current token is at the end
		/// </summary>
		public bool atEnd()
		{
			// parse() gives an empty token only at the end of the input, so an empty token always
			// means the end.
			if (token == "")
				return true;
			return false;
		}

		/// <summary>
		/// Unquokte a string, if necessary
		/// </summary>
		public string unquoteIdent(string s)
		{
			// If we have 2 quotes at the beginning and end, strip em
			if (s[0] == '"' && s[s.Length-1] =='"')
				return s.Substring(1, s.Length-2);
			return s;
		}

		/// <summary>
		/// Unquokte a string literal, if necessary
		/// </summary>
		public string unquoteValue(string s)
		{
			// If we have 2 quotes at the beginning and end, strip em
			if (s[0] == '\'' && s[s.Length-1] =='\'')
				return s.Substring(1, s.Length-2);
			return s;
		}


		/// <summary>
		/// Move to the next instance of pattern, not consuming the token
		/// </summary>
		public void skipTo(string s)
		{
			while(!atEnd() && UC_Token != s)
				lex();
			// Remove!
			ind = lastInd;
		}

		/// <summary>
		/// Move to the next instance of pattern 
		/// </summary>
		/// <remarks>
		/// Lexes tokens until the pattern is found or the end of the string is reached
		/// and captures the intervening text. Useful for an un-parsed clause, where 
		/// we want to capture text to pass it on to the SQL engine unchanged
		/// </remarks>
		/// <returns>A string containg the captured text</returns>
		public string captureTo(string s)
		{
			// Remember where we started
			int start = lastInd;

			// Move to our target
			while (true) {
				// At the end of input (an empty target means just that)..
				if (atEnd())
					break;

				// Check for the target
				if (UC_Token == s) 
					break;
				lex();
			}

			// Return all the text passed over
			return theString.Substring(start, lastInd-start);
		}

		/// <summary>
		/// Move to the first instance of a set of patterns
		/// </summary>
		public string captureTo(string[] sa)
		{
			// Remember where we started
			int start = lastInd;

			// Move to our target
			bool end = false;
			// Stops at whichever target appears first in the text; the order of targets in sa does
			// not matter.
			while (true) {
				// Move through the targets...
				foreach(string s in sa) {
					// If the target is empty..
					if (s == "" && atEnd()) {
						end = true;
						break;
					}

					// Check for the target
					if (UC_Token == s) {
						end = true;
						break;
					}
				}
				if (end || atEnd())
					break;
				lex();
			}

			// Return all the text passed over
			return theString.Substring(start, lastInd-start);
		}

	}
}
