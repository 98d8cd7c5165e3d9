/*
 * Exception for internal build-task failures, whose message always carries a fixed prefix.
 */
using System;

namespace QuabeVex.COBOL.BuildTasks
{
	internal sealed class InternalErrorException : Exception
	{
		private const string ERROR_PREFIX = "QuabeVex Internal BuildTask Error";

		internal InternalErrorException()
		{
		}

		/// <summary>
		/// The prefix is joined directly to the message with no separator.
		/// </summary>
		internal InternalErrorException( string message ) : base( ERROR_PREFIX + message )
		{
		}

		internal InternalErrorException( string message, Exception innerException ) : base( ERROR_PREFIX + message, innerException )
		{
		}
	}
}
