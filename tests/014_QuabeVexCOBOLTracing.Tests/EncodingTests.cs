/*
 * Checks BinaryTraceUtil.RunLengthEncode, which writes one header byte per block. A literal block
 * is a count followed by that many bytes; a repeat block sets the high bit on its count and is
 * followed by the single repeated byte, so "abccc" becomes 02 'a' 'b', then 0x83 'c'.
 */
using System;
using System.Text;
using QuabeVex.COBOL.Tracing;
using Xunit;

namespace QuabeVex.COBOL.Tracing.Tests
{
    public class EncodingTests
    {
        [Theory]
        [InlineData("abccc", "02-61-62-83-63")]
        [InlineData("abc", "03-61-62-63")]
        public void RunLengthEncodingWritesLiteralAndRepeatBlocks(string data, string expected)
        {
            byte[] encoded = BinaryTraceUtil.RunLengthEncode(new TraceReference(Encoding.ASCII.GetBytes(data), 0), data.Length);
            Assert.Equal(expected, BitConverter.ToString(encoded));
        }

        [Fact]
        public void LongRunIsSplitInto127ByteBlocks()
        {
            // 300 zero bytes give repeat blocks of 127, 127 and 46: 0xFF is 0x80 plus 127 and 0xAE
            // is 0x80 plus 46.
            byte[] encoded = BinaryTraceUtil.RunLengthEncode(new TraceReference(new byte[300], 0), 300);
            Assert.Equal("FF-00-FF-00-AE-00", BitConverter.ToString(encoded));
        }
    }
}
