namespace QuabeVex.Util.String {
	
	/// <summary>
	/// This class provides methods that allows the easy formatting of a message.
	/// The following rules is used to format the message.
	/// "{0}' to "'{n}' is replaced by the corresponding object in the array that is passed to this method.
	/// </summary>
	public static class StringFormatter {
		
		/// <summary>
		/// Creates the message by replacing replaceable elements with their values.
		/// </summary>
		/// <param name="logMessage">
		/// Log message.This should be string of (optional) tokens into which we'll slot the trailing variables.
		/// As per string.Format(), tokens take the form {0}...{n} for the first to nth members of the variable-param array.
		/// The tokens may also use the “:X” form to request a hex-format version of the object,
		/// as with string.Format().
		/// </param>
		/// <param name="args">The object array.</param>
		/// <returns>
		/// The string with the replaceable elements substituted.
		/// </returns>
		public static string FormatString(string logMessage, params object[] args) {
			string resultMessage = logMessage;
			
			// Avoid a "NullReferenceException: Object reference not set to an instance of an object." 
			// if args is null.
			if (args == null) {
				// A null array becomes one null element, so "{0}" is replaced by an empty string
				// rather than left in place.
				args = new object[1];
			}
			
			// With no arguments the message is returned unchanged, tokens included.
			if (args.Length == 0) {
				return resultMessage;
			}
			
			int count = args.Length;
			for (int index = 0; index < count; index++) {
				// Tokens are replaced by plain text substitution, so escaped braces such as
				// "{{0}}" are not treated specially.
				string myToken = "{" + index + "}";
				
				// Compose the "this is a hex string" token.
				// It comes out as "{1:X}" for "the second item on the argument list", for example.
				string myHexToken = "{" + index + ":X}";
				
				// Find the string and substitute it
				string valu = "";
				string valuHex = "";
				System.Object param = args[index];
				if (param != null) 
				{
					valu = param.ToString();
				}
				// Every occurrence of the token is replaced; a null argument becomes an empty
				// string.
				resultMessage = resultMessage.Replace(myToken, valu);
				// conditional because presumably if the token isn't there, it's wasteful to format the variable into hex
				if (resultMessage.Contains(myHexToken))
				{
					if (param != null)
					{
						// this converts the parameter object o to its hex representation
						valuHex = System.String.Format("{0:X}", param);
					}
					resultMessage = resultMessage.Replace(myHexToken, valuHex);
				}
			}
			
			return resultMessage;
		}
	} // StringFormatter
}// QuabeVex.Util.String
