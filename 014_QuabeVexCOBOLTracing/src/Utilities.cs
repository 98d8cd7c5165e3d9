/*
 * Packs a time of day and a calendar date into bit fields of a 32-bit value, through BitVector32
 * sections chained from the low bits upward. CurrentTraceInfo is a plain holder for date, time,
 * process and thread numbers plus a record-output flag, with no checks on what is stored.
 */
using System;
using System.Collections.Specialized;

namespace QuabeVex.COBOL.Tracing
{
	/// <summary>
	/// Encode the TOD to fit into 27 bits
	/// </summary>
	internal struct BinaryEncodedTime  
	{
		private BitVector32 encodedValue;

		//  Pack time in 27 bits, as follows:-
		//      milliseconds  (0-999)        : 10 bits (1024)
		//      seconds       (0-59)         :  6 bits (64)
		//      minutes       (0-59)         :  6 bits (64)
		//      hours         (0-23)         :  5 bits (32)

		private static readonly BitVector32.Section milli = BitVector32.CreateSection(1023);
		/// <summary>
		/// Each section sits just above the previous one: milliseconds in bits 0-9, seconds in
		/// 10-15, minutes in 16-21, hours in 22-26.
		/// </summary>
		private static readonly BitVector32.Section secs  = BitVector32.CreateSection(63, milli);
		private static readonly BitVector32.Section mins  = BitVector32.CreateSection(63, secs);
		private static readonly BitVector32.Section hours = BitVector32.CreateSection(31, mins);

		/// <summary>
		/// For 01:02:03.004 the value is 4 + (3 &lt;&lt; 10) + (2 &lt;&lt; 16) + (1 &lt;&lt; 22) =
		/// 4 + 3072 + 131072 + 4194304 = 4328452.
		/// </summary>
		internal BinaryEncodedTime(DateTime dt)
		{
			encodedValue = new BitVector32(0);

			encodedValue[milli] = dt.Millisecond;
			encodedValue[secs]  = dt.Second;
			encodedValue[mins]  = dt.Minute;
			encodedValue[hours] = dt.Hour;
		}

		internal Int32 Value
		{
			get {return(encodedValue.Data);}
		}
	}

	/// <summary>
	/// Encode the date into 24 bits
	/// </summary>
	internal struct BinaryEncodedDate 
	{
		private BitVector32		encodedValue;

		//  Pack date in 24 bits, as follows:-
		//      days          (1-31)    :  5 bits  (32)
		//      months        (1-12)    :  4 bits  (16)
		//      years         (yyyy)    : 15 bits (32768)

		private static readonly BitVector32.Section day   = BitVector32.CreateSection(31);
		/// <summary>
		/// Day takes bits 0-4, month bits 5-8 and year bits 9-23, so the packed date is day +
		/// (month &lt;&lt; 5) + (year &lt;&lt; 9).
		/// </summary>
		private static readonly BitVector32.Section month = BitVector32.CreateSection(15, day);
		private static readonly BitVector32.Section year  = BitVector32.CreateSection(32767, month);

		internal BinaryEncodedDate(DateTime dt)
		{
			encodedValue = new BitVector32(0);

			encodedValue[day]   = dt.Day;
			encodedValue[month] = dt.Month;
			encodedValue[year]  = dt.Year;
		}

		internal Int32 Value
		{
			get {return encodedValue.Data;}
		}
	}


	public class CurrentTraceInfo
	{
		private Int32 date;
		private Int32 time;
		private Int32 process;
		private Int32 thread;

		private bool traceRecordOutput;


		public int Date
		{
			get { return date; }
			set { date = value; }
		}

		public int Time
		{
			get { return time; }
			set { time = value; }
		}

		public int Process
		{
			get { return process; }
			set { process = value; }
		}

		public int Thread
		{
			get { return thread; }
			set { thread = value; }
		}

		public bool TraceRecordOutput
		{
			get { return traceRecordOutput; }
			set { traceRecordOutput = value; }
		}
	}
}
