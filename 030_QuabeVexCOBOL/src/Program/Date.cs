using System;
using Microsoft.VisualBasic;

using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
	/// <remarks>date/time routines</remarks>
	public class Date
	{
		/// <summary>Date extentions</summary>
		public static int GetDate()
		{
			return GetDate(false);	// YYMMDD
		}

		/// <summary>Date extentions</summary>
		public static int GetDateLong()
		{
			return GetDate(true);	// YYYYMMDD
		}

		private static int GetDate(bool fYYYY)
		{
			// The clock is read once per call so every part comes from the same instant. Reading
			// it again per field could mix days across midnight.
			DateTime now = DateAndTime.Now;
			int day = now.Day;
			int month = now.Month;
			int year = now.Year;
			if (!fYYYY)
				year %= 100;
			return year*10000 + month*100 + day;
		}

		/// <summary>Date extentions</summary>
		/// <returns>a 5 digit int. First two digits is year, last three are day of year (starting from 1)</returns>
		public static int GetDay()
		{
			return GetDay(false); // YYDDD
		}

		/// <summary>Date extentions</summary>
		/// <returns>a 7 digit int. First four digits is year, last three are day of year (starting from 1)</returns>
		public static int GetDayLong()
		{
			return GetDay(true);	// YYYYDDD
		}

		private static int GetDay(bool fYYYY)
		{
			DateTime now = DateAndTime.Now;
			int day = now.DayOfYear;
			int year = now.Year;
			if (!fYYYY)
				year %= 100;
			return year*1000 + day;
		}

		/// <summary>Date extentions</summary>
		/// <returns>Day of week. 1..7 (Mon..Sun)</returns>
		public static int GetDayOfWeek()
		{
			DateTime now = DateAndTime.Now;
			// .NET numbers Sunday as 0, so it is moved to 7 to keep the range 1..7 with Monday as
			// 1.
			return (now.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int)now.DayOfWeek;
		}

		/// <summary>Date extentions</summary>
		/// <returns>HHMMSSss, basically formatted differently, ss really is hundredths and not milliseconds</returns>
		public static int GetTime()
		{
			DateTime now = DateAndTime.Now;
			// Millisecond/10 truncates to hundredths, e.g. 14:30:25.997 gives 14302599.
			return now.Hour*1000000 + now.Minute*10000 + now.Second*100 + now.Millisecond/10;
		}

		/// <summary>Date extentions</summary>
		/// <returns>HHMMSS</returns>
		public static int GetTimeOfDay()
		{
			DateTime now = DateAndTime.Now;
			return now.Hour*10000 + now.Minute*100 + now.Second;
		}

		/// <summary>Date extentions</summary>
		/// <returns>like GetDateLong() concatenated with GetTime()</returns>
		public static long GetDateAndTime()
		{
			DateTime now = DateAndTime.Now;
			int date = now.Year*10000 + now.Month*100 + now.Day;
			int time = now.Hour*1000000 + now.Minute*10000 + now.Second*100 + now.Millisecond/10;
			// Shifting the date left by eight digits leaves room for HHMMSSss, e.g. 20240305 and
			// 14302599 give 202403051430259. The cast to long comes first because the product
			// passes the int range.
			return date*100000000L + time;
		}

		/// <summary>Date extentions</summary>
		/// <returns>like GetDayLong() concatenated with GetTime()</returns>
		public static long GetDayAndTime()
		{
			DateTime now = DateAndTime.Now;
			int date = now.Year*1000 + now.DayOfYear;
			int time = now.Hour*1000000 + now.Minute*10000 + now.Second*100 + now.Millisecond/10;
			return date*100000000L + time;
		}

		/// <summary>Date extentions</summary>
		/// <param name="format">0..MM/DD/YY, 1..DD/MM/YY, 2..YY/MM/DD</param>
		/// <param name="tgt">target byte array</param>
		/// <param name="toff">offset in byte array tgt</param>
		public static void GetCurrentDate(int format, byte[] tgt, int toff)
		{
			// Eight bytes, tgt[toff]..tgt[toff+7], are written, so the buffer must hold them from
			// toff on.
			DateTime now = DateAndTime.Now;
			int day = now.Day;
			byte d10 = (byte)((day / 10) + '0');
			byte d1 = (byte)((day % 10) + '0');
			int month = now.Month;
			byte m10 = (byte)((month / 10) + '0');
			byte m1 = (byte)((month % 10) + '0');
			int year = now.Year;
			// Only the last two year digits go out, e.g. 2024 gives '2' and '4', so the century is
			// lost.
			byte y10 = (byte)((year / 10 % 10) + '0');
			byte y1 = (byte)((year % 10) + '0');
			switch (format)
			{
				case 0:	// format MM/DD/YY
					tgt[toff+0] = m10;
					tgt[toff+1] = m1;
					tgt[toff+3] = d10;
					tgt[toff+4] = d1;
					tgt[toff+6] = y10;
					tgt[toff+7] = y1;
					break;

				case 1:	// format DD/MM/YY
					tgt[toff+0] = d10;
					tgt[toff+1] = d1;
					tgt[toff+3] = m10;
					tgt[toff+4] = m1;
					tgt[toff+6] = y10;
					tgt[toff+7] = y1;
					break;

				case 2:	// YMD	format YY/MM/DD
					tgt[toff+0] = y10;
					tgt[toff+1] = y1;
					tgt[toff+3] = m10;
					tgt[toff+4] = m1;
					tgt[toff+6] = d10;
					tgt[toff+7] = d1;
					break;
			}
			// Both slashes are written after the switch. A format outside 0..2 still writes them,
			// but leaves the six digit positions untouched.
			tgt[toff+2] = (byte)'/';
			tgt[toff+5] = (byte)'/';
		}

		/// <summary>Date extentions</summary>
		/// <returns>(String) like 2000-12-05340, ISO date followed by the three digit day of year</returns>
		public static string GetDateIso4()
		{
			DateTime now = DateAndTime.Now;
			// The day of year follows the day with no separator, e.g. 5 December 2000 gives
			// 2000-12-05340.
			return String.Format("{0:d4}-{1:d2}-{2:d2}{3:d3}", now.Year, now.Month, now.Day, now.DayOfYear);
		}
	}
}
