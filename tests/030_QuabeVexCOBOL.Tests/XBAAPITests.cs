using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class XBAAPITests
    {
        // A descriptor of four 9s (0x43), its first byte with or without the blank-when-zero bit 0x40.
        [Theory]
        [InlineData(0x40, 0x40)]
        [InlineData(0x00, 0x00)]
        public void BlankWhenZeroByteFollowsTheDescriptor(byte header, byte blank)
        {
            Reference result = new Reference(new byte[8], 0);
            XBAAPI.CBL_XBA(new Reference(new byte[] { header, 0x43 }, 0), new Reference(new byte[8], 0), result);
            Assert.Equal(blank, result[7]);
        }
    }
}
