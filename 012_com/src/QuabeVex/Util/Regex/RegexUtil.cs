namespace QuabeVex.Util.Regex {
	
	/// <summary>
	/// A class that contains Utility methods related to Regular Expression.
	/// </summary>
	public class RegexUtil {
		
		/// <summary>
		/// This utility method converts a wild card expression to 
		/// equivalent regular expression. The following characters have
		/// the special meaning.
		/// 
		/// '*' - Zero or more instances of any character.
		/// '?' - Exactly one instance of any character.
		/// 
		/// Note that even '[' is treated literally because of this interpretation.
		/// </summary>
		public static string WildCardToRegex(string wildcard) {
			string result;
			// Each character maps to at most two output characters, except '*', which becomes
			// ".*".
			System.Text.StringBuilder trans = new System.Text.StringBuilder(wildcard.Length);
			string currentChar = null;
			
			// The result has no ^ or $ anchors, so whole-string matching is up to the caller.
			// Example: "a*.txt" gives "a.*\.txt".
			for (int i = 0; i < wildcard.Length; i++) {
				char ch = wildcard[i];
				currentChar = ch.ToString();
				if (currentChar == "*") {
					trans.Append(".*");
				} else if (currentChar == "?") {
					trans.Append('.');
				} else if (currentChar == "(") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == ")") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == "[") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == "]") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == "$") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == "^") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == ".") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == "{") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == "}") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == "|") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else if (currentChar == "\\") {
					// A backslash in the pattern is matched literally, never used as an escape.
					trans.Append("\\\\");
				} else if (currentChar == "+") {
					trans.Append('\\');
					trans.Append(currentChar);
				} else {
					trans.Append(currentChar);
				}
			}
			
			result = trans.ToString();
			return result;
		}
	} // RegexUtil
}// QuabeVex.Util.Regex
