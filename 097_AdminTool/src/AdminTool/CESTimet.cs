/*
 * Interprets a native-width unsigned value as signed seconds since the Unix epoch, where all bits
 * set (-1) means it never expires; isExpired and DaysLeft both test that first, then compare the
 * epoch-based time with local now.
 */
using System;

namespace AdminTool
{
	// init_timet converting a large number into timet.
	public class CESTimet
	{
		private readonly nuint timetValue;
		private readonly long asLong;
		private readonly int asInt;

		public CESTimet(nuint initValue)
		{
			timetValue = initValue;
			if (IntPtr.Size == 4)
			{
				// Casting through uint keeps the bit pattern, so 0xFFFFFFFF becomes -1.
				asInt = (int)(uint)timetValue;
			}
			else
			{
				asLong = (long)(ulong)timetValue;
				asInt = (int)asLong;
			}
		}

		public bool noExpiration()
		{
			if (IntPtr.Size == 4)
			{
				return asInt == -1;
			}
			else
			{
				return asLong == -1;
			}
		}

		public bool isExpired()
		{
			if (noExpiration())
				return false;

			DateTime expireTime = new DateTime(1970, 1, 1).AddSeconds(seconds);
			DateTime now = DateTime.Now;

			return expireTime.CompareTo(now) < 0;
		}

		public int DaysLeft()
		{
			if (noExpiration())
				return -1;

			DateTime expireTime = new DateTime(1970, 1, 1).AddSeconds(seconds);
			DateTime now = DateTime.Now;
			TimeSpan span = new TimeSpan(expireTime.Ticks - now.Ticks);

			// The cast truncates toward zero, so 36 hours left gives 1.
			return (int)span.TotalDays;
		}

		public double seconds
		{
			get
			{
				if (IntPtr.Size == 4)
				{
					return asInt;
				}
				else
				{
					return asLong;
				}
			}
		}
	}
}
