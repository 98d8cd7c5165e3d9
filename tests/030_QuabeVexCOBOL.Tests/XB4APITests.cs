/*
 * Calls CBL_XB4 twice with the same table, base and start references and checks the 16-bit count
 * in basex after each call. The high byte 01 stays unchanged while the low byte steps from 00 to
 * 01 on 'A' and to 02 on 'B', matching the table's two entries.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class XB4APITests
    {
        [Fact]
        public void WordTableKeepsTheCountsHighByteAndTheNextCallStartsAtTheNextEntry()
        {
            // FF FF heads a table of 16-bit counts; two entries, each adding 1 to the count.
            Reference table = new Reference(new byte[] { 0xFF, 0xFF, 0x11, (byte)'A', 0x11, (byte)'B', 0x00 }, 0);
            // basex is not reset between the two calls, and the second result, 01 02, builds on
            // the first.
            Reference basex = new Reference(new byte[] { 0x01, 0x00 }, 0);
            Reference start = new Reference(new byte[] { 0x00, 0x01 }, 0);
            Reference length = new Reference(new byte[] { 1 }, 0);

            XB4API.CBL_XB4(basex, new Reference(new byte[] { (byte)'A' }, 0), length, table, start);
            Assert.Equal(new byte[] { 0x01, 0x01 }, new byte[] { basex[0], basex[1] });

            XB4API.CBL_XB4(basex, new Reference(new byte[] { (byte)'B' }, 0), length, table, start);
            Assert.Equal(new byte[] { 0x01, 0x02 }, new byte[] { basex[0], basex[1] });
        }
    }
}
