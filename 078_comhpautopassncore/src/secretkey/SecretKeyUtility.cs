using System;
using System.Text;
using System.Reflection;
using System.Globalization;

using com.hp.autopassn.common;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception.core;


namespace com.hp.autopassn.core.secretkey {
	/// <summary>
	/// This class implements utilities for secretkeys
	/// </summary>
	public class SecretKeyUtility {

		// Assembly report.
		private static readonly Assembly PACKAGE = typeof(SecretKeyAccessor).Assembly;

		// Represents class.
		private static readonly string CLASS = typeof(SecretKeyUtility).FullName;

		private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();

		// Secret key date format
		public static readonly string DATE_FORMAT_MMDDYYY = "MM/dd/yyyy";

		/// <summary>
		/// This method is used to get date string based on DateFormat
		/// </summary>
		/// <param name="calDate">Date</param>
		/// <returns>Returns Secret key date string MM/dd/yyyy</returns>
		/// <exception cref="SecretKeyNotValidException">
		/// Thrown when not able to convert the date to string</exception>
		public static string getDateString(System.DateTime calDate)
		{
			// The slash is appended literally, so the result does not depend on the current
			// culture's date separator.
			StringBuilder dataString = new StringBuilder();
			string year = "";
			int yearint = 0;

			try
			{
				// Month and day are padded to two digits but the year is not. Month 7, day 4 and
				// year 987 give "07/04/987".
				yearint = calDate.Month;
				if (yearint < 10)
				{
					year = "0" + yearint;
				}
				else
				{
					// year is empty at this point, so this is just the number as text.
					year = year + yearint;
				}

				dataString.Append(year);
				dataString.Append("/");


				year = "";
				yearint = calDate.Day;
				if (yearint < 10)
				{
					year = "0" + yearint;
				}
				else
				{
					year = year + yearint;
				}
				dataString.Append(year);
				dataString.Append("/");

				dataString.Append(calDate.Year);
			}
			catch (IndexOutOfRangeException e)
			{

				Logger LOG = Logger.getLogger(CLASS);
				LOG.error("getDateString: ", MESSAGES.getMessage("error.failed.converting.date.to.string"), e.ToString());
				throw new SecretKeyNotValidException(7014, MESSAGES.getMessage("exception.seckey.read"));
			}
			return dataString.ToString();
		}

		/// <summary>
		/// This method returns a date object given the String representing a date.
		/// </summary>
		/// <param name="strDate">input date string 'MM/dd/yyyy'</param>
		/// <returns>The date equivalent to the date string</returns>
		/// <exception cref="SecretKeyNotValidException">
		/// Thrown when Not able to convert the String to date</exception>
		public static DateTime getDate(string strDate)
		{

			try
			{
				// The en-US culture makes "/" match a literal slash. The bool from TryParseExact
				// is not used, so a null or non-matching string yields DateTime.MinValue rather
				// than an exception. A match has Kind Unspecified.
				String format = "MM/dd/yyyy";

				DateTime caldate;

				DateTime.TryParseExact(strDate, format,
				new System.Globalization.CultureInfo("en-US", false), System.Globalization.DateTimeStyles.None, out caldate);

				return (caldate);
			}
			catch (NullReferenceException e)
			{
				Logger Log = Logger.getLogger(CLASS);
				Log.error("getDate: ", MESSAGES.getMessage("error.failed.converting.string.to.date"), e.ToString());
				throw new SecretKeyNotValidException(7014, MESSAGES.getMessage("exception.seckey.read"));
			}

		}


		/// <summary>
		/// This method returns a date object given the String representing a date.
		/// </summary>
		/// <param name="strDate">input date string 'MM/dd/yyyy'</param>
		/// <returns>The date equivalent to the date string</returns>
		/// <exception cref="SecretKeyNotValidException">
		/// Thrown when Not able to convert the String to date</exception>
		public  DateTime getTestDate(string strDate)
		{

			// Same parsing as getDate, but as an instance method.
			try
			{
				String format = "MM/dd/yyyy";

				DateTime caldate;

				DateTime.TryParseExact(strDate, format,
				new System.Globalization.CultureInfo("en-US", false), System.Globalization.DateTimeStyles.None, out caldate);

				return (caldate);
			}
			catch (NullReferenceException e)
			{

				Logger Log = Logger.getLogger(CLASS);
				Log.error("getDate: ", MESSAGES.getMessage("error.failed.converting.string.to.date"), e.ToString());
				throw new SecretKeyNotValidException(7014, MESSAGES.getMessage("exception.seckey.read"));
			}

		}

		/// <summary>
		/// This method is used to get UTC date object by giving date format as input
		/// </summary>
		/// <param name="strDate">Date Format</param>
		/// <returns>UTC Date object, which is equal to Date format</returns>
		/// <exception cref="SecretKeyNotValidException">
		/// Thrown when Not able to convert the String to date</exception>
		internal static DateTime getUTCDate(string strDate)
		{
			try
			{
				String format = "MM/dd/yyyy";

				DateTime caldate;

				// This differs from getDate only by DateTimeStyles.AdjustToUniversal. A
				// non-matching string likewise yields DateTime.MinValue.
				DateTime.TryParseExact(strDate, format, new System.Globalization.CultureInfo("en-US", false), System.Globalization.DateTimeStyles.AdjustToUniversal, out caldate);

				return (caldate);
			}
			catch (NullReferenceException e)
			{
				Logger Log = Logger.getLogger(CLASS);
				Log.error("getDate: ", MESSAGES.getMessage("info.Failed.converting.string.date"), e.ToString());
				throw new SecretKeyNotValidException(7014, MESSAGES.getMessage("exception.seckey.read"));
			}

		}

	}

}
