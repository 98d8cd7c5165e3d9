namespace com.hp.autopassn.common.message
{

	/// <summary>
	/// abstract view of the message. This indirection will be useful incase if we need
	/// to replace our message/log system with some other implementation.
	/// </summary>
	public interface Message
	{

		string getMessage(string key);

		string getFormattedMessage(string key, object arg1);
		string getFormattedMessage(string key, object arg1, object arg2);
		string getFormattedMessage(string key, object arg1, object arg2, object arg3);
		/// <summary>
		/// The fixed-arity overloads are picked for one to three arguments. This params form covers
		/// any other count.
		/// </summary>
		string getFormattedMessage(string key, params object[] args);

	}

}
