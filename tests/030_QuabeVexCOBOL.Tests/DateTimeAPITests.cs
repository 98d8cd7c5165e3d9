using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class DateTimeAPITests
    {
        // The tm-style record: year, month, day, hour, minute, second, hundredths, 4 bytes each.
        private static Reference Tm(params int[] fields)
        {
            byte[] bytes = new byte[28];
            for (int i = 0; i < fields.Length; i++)
                BitConverter.GetBytes(fields[i]).CopyTo(bytes, i * 4);
            return new Reference(bytes, 0);
        }

        // A rejected call (unknown flag bit beside the date bit, or a date that does not exist)
        // leaves the clock as it was.
        [Theory]
        [InlineData(0x11u, 2001, 2, 3)]
        [InlineData(0x01u, 2001, 2, 30)]
        public void RejectedSetLeavesTheClockUnwarped(uint flags, int year, int month, int day)
        {
            try
            {
                Assert.Equal(181, DateTimeAPI.CBL_SET_DATETIME(flags, Tm(year, month, day, 10, 20, 30, 0)));
                Assert.Equal(DateTime.Now.Date, DateTimeAPI.Now.Date);
            }
            finally
            {
                DateTimeAPI.CBL_SET_DATETIME(0, Tm());
            }
        }

        // A running date with the time left real (date, both DYN bits, no time bit).
        [Fact]
        public void RunningDateWithRealTimeGivesTheSetDate()
        {
            try
            {
                Assert.Equal(0, DateTimeAPI.CBL_SET_DATETIME(0x0Du, Tm(2001, 2, 3)));
                Assert.Equal(new DateTime(2001, 2, 3), DateTimeAPI.Now.Date);
            }
            finally
            {
                DateTimeAPI.CBL_SET_DATETIME(0, Tm());
            }
        }
    }
}
