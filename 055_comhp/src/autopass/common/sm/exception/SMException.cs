/*
 * Exception carrying an ErrorDetails record that logs itself at info level the moment it is
 * constructed, and whose toString renders the record's code, message and custom message as
 * labelled lines.
 */
using System;
using System.Text;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.license;

namespace com.hp.autopass.common.sm.exception
{
	public class SMException : Exception
	{
		public const Int32 DUMMY_ERROR = -591107;

		private const long serialVersionUID = 1L;

		private static readonly string CLASS;

		private static Logger LOG;

		static SMException()
		{
			// CLASS must be assigned before LOG, because the logger is named with it.
			CLASS = typeof(SMException).FullName;
			LOG = Logger.getLogger(CLASS);
		}


		private ErrorDetails m_SMErrorDetails = new ErrorDetails();


		private const string ERROR_CODE = "\n Error  code    : ";
		private const string ERROR_MESSAGE = "\n Error  message : ";
		private const string CUSTOM_MESSAGE = "\n Custom message : ";

		public SMException(ErrorDetails argErrorDetails)
		{
			m_SMErrorDetails = argErrorDetails;
			// Logging sits in the constructor, so an instance is logged even if it is never
			// thrown.
			log();
		}

		public ErrorDetails getSMErrorDetails()
		{
			return m_SMErrorDetails;
		}

		public string toString()
		{
			// The output starts with a newline, before the code label.
			StringBuilder buffer = new StringBuilder(ERROR_CODE);
			buffer.Append(m_SMErrorDetails.ErrorCode);
			buffer.Append(ERROR_MESSAGE);
			buffer.Append(m_SMErrorDetails.ErrorMessage);
			buffer.Append(CUSTOM_MESSAGE);
			buffer.Append(m_SMErrorDetails.CustomMessage);
			return buffer.ToString();
		}
		
		private void log()
		{
			LOG.info("", CLASS + ":" + this);
		}
	}
}
