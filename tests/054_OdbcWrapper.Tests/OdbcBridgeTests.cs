/*
 * Drives two builds of OdbcBridge side by side, one from the assembly under the w32 alias and one
 * from the default reference, and checks that both turn the same SQLCA into the same message text.
 * Each bridge is started with odbcstrt, asked for text with odbcintp, stopped with odbcstop and
 * cleaned up for session 1. All of this runs inside an entered RunUnit.
 */
extern alias w32;
using System;
using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

namespace OdbcWrapper.Tests
{
    /// <summary>
    /// The bridges as far as the native ODBC ESQL runtime stand-in goes: session start, the message
    /// text of an SQLCA (odbcintp, ILOGINTP through pinned host memory), session stop and clean-up.
    /// </summary>
    public class OdbcBridgeTests
    {
        /// <summary>
        /// Builds a 136-byte SQLCA. SQLCODE -803 is a 4-byte integer at offset 12, the message
        /// length 15 is a short at 16, the 15 characters of text start at 18, and SQLSTATE 23505 is
        /// at 131. BitConverter writes the numbers in the machine's byte order.
        /// </summary>
        private static byte[] Sqlca()
        {
            byte[] b = new byte[136];
            BitConverter.GetBytes(-803).CopyTo(b, 12);
            BitConverter.GetBytes((short)15).CopyTo(b, 16);
            Encoding.ASCII.GetBytes("duplicate key 7").CopyTo(b, 18);
            Encoding.ASCII.GetBytes("23505").CopyTo(b, 131);
            return b;
        }

        [Fact]
        public void BridgesGiveTheMessageTextOfAnSqlca()
        {
            const string expected = "SQLCODE=-803 SQLSTATE=23505 duplicate key 7";
            using (var unit = new QuabeVex.COBOL.RuntimeServices.RunUnit())
            using (unit.Enter())
            {
                // Each bridge writes into its own 80-byte buffer, matching the 80 passed to
                // odbcintp. Bytes left unused stay zero and are trimmed off before comparing.
                byte[] text64 = new byte[80], text32 = new byte[80];
                var bridge64 = new OdbcBridge();
                var bridge32 = new w32::OdbcWrapper.OdbcBridge();
                // Every call gets a fresh SQLCA copy, so nothing one bridge writes into it can
                // reach the other.
                bridge64.odbcstrt(new Reference(new byte[4292]), null, new Reference(Sqlca()), 1);
                bridge32.odbcstrt(new Reference(new byte[4292]), null, new Reference(Sqlca()), 1);
                bridge64.odbcintp(80, 0, new Reference(Sqlca()), new Reference(text64), 1);
                bridge32.odbcintp(80, 0, new Reference(Sqlca()), new Reference(text32), 1);
                Assert.Equal(expected, Encoding.ASCII.GetString(text64).TrimEnd('\0'));
                Assert.Equal(expected, Encoding.ASCII.GetString(text32).TrimEnd('\0'));
                bridge64.odbcstop(new Reference(new byte[4]), 1);
                bridge32.odbcstop(new Reference(new byte[4]), 1);
                bridge64.CleanUpSessData(1);
                bridge32.CleanUpSessData(1);
            }
        }
    }
}
