namespace QuabeVex.Util {
	
	/// <summary>
	/// Every check throws on failure and returns nothing on success.
	/// </summary>
	public static class Guard {
		
		/// <summary>
		/// Ensure that the given reference is non-null.
		/// Throws System.ArgumentNullException if it is null.
		/// </summary>
		public static void ArgumentNotNull(object arg, string argname) {
			if (arg == null) {
				throw new System.ArgumentNullException(argname);
			}
		}
		
		/// <summary>
		/// Ensure that the integer arg is non-negative.
		/// </summary>
		public static void ArgumentNonNegative(int arg, string argname) {
			if (arg < 0) {
				Raise("Integer argument \'{0}\' should not be negative.", argname);
			}
		}
		
		/// <summary>
		/// Ensure that the integer arg is strictly positive (>0)
		/// </summary>
		public static void ArgumentStrictlyPositive(int arg, string argname) {
			// Zero is rejected here, unlike ArgumentNonNegative.
			if (arg < 1) {
				Raise("Integer argument \'{0}\' must be greater than zero.", argname);
			}
		}
		
		/// <summary>
		/// Ensure that the string arg is non-empty
		/// </summary>
		public static void ArgumentNonEmpty(string arg, string argname) {
			// The null check comes first, so null raises ArgumentNullException rather than
			// ArgumentException.
			ArgumentNotNull(arg, argname);
			if (arg.Length == 0) {
				Raise("String argument \'{0}\' should not be empty.", argname);
			}
		}
		
		/// <summary>
		/// Ensure that the array passed in is non-empty.
		/// </summary>
		public static void ArgumentNonEmpty<T>(T[] arg, string argname) {
			ArgumentNotNull(arg, argname);
			if (arg.Length == 0) {
				Raise("Array argument \'{0}\' should not be empty.", argname);
			}
		}
		
		/// <summary>
		/// Ensure that the list passed in is non-empty.
		/// </summary>
		public static void ArgumentNonEmpty<T>(System.Collections.Generic.IList<T> arg, string argname) {
			ArgumentNotNull(arg, argname);
			if (arg.Count == 0) {
				Raise("List argument \'{0}\' should not be empty.", argname);
			}
		}
		
		/// <summary>
		/// Raise an ArgumentException (the logFormat is a format string for <see cref="QuabeVex.Util.String.StringFormatter"/>
		/// </summary>
		/// <param name="logFormat">The format of the log message</param>
		/// <param name="name">Argument name used in log when raising ArgumentException</param>
		public static void Raise(string logFormat, string name) {
			// The name is substituted for {0} in the message and also passed as ParamName.
			string msg = QuabeVex.Util.String.StringFormatter.FormatString(logFormat, new string[] {name});
			throw new System.ArgumentException(msg, name);
		}
		
		/// <summary>
		/// Overload of the above which does not take an argument name.
		/// </summary>
		public static void Raise(string logFormat) {
			// The text is used as the message as is; no tokens are replaced.
			throw new System.ArgumentException(logFormat);
		}
	} // Guard
}// QuabeVex.Util
