using System;
using System.Runtime.InteropServices;

namespace WeldeTix {
	/// <summary>
	/// Carries the SQL code, message key and SQL state, for example -1, "IDS_SQL_MSG_E413", "22003"
	/// on overflow. Exception.Message is left at its default, so callers read these fields instead.
	/// </summary>
	[ComVisibleAttribute(false)]
	/// <summary>
	/// Exception thrown in the case of SQL error conditions.
	/// </summary>
	public class OpenESQLException : System.Exception
	{
		/// <summary>
		/// SQLCode for this exception
		/// </summary>
		public int SQLCode;
		/// <summary>
		/// SQLMessage for this exception
		/// </summary>
		public string SQLMessage;
		/// <summary>
		/// SQLSTATE for this exception
		/// </summary>
		public string SQLState;
		
		/// <summary>
		/// OpenESQLException constructor
		/// </summary>
		/// <param name="SQLCode">SQLCode for this exception</param>
		/// <param name="SQLMessage">SQLMessage for this exception</param>
		/// <param name="SQLState">SQLState for this exception</param>
		public OpenESQLException(int SQLCode, string SQLMessage, 
									string SQLState)
		{
			this.SQLCode = SQLCode;
			this.SQLMessage = SQLMessage;
			this.SQLState = SQLState;
		}
	}
}
