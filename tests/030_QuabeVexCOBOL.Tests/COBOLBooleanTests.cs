/*
 * Loads a 64-character string of '0' and '1' through the boolean display loader and stores it back
 * into a fresh buffer. The test expects the same text, so no bit is lost across the full 64-bit
 * width.
 */
using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class COBOLBooleanTests
    {
        [Fact]
        public void SixtyFourConditionBitsRoundTrip()
        {
            // The set bits sit at the first position, one in the middle and the last position, so
            // a shift or width error at either end changes the output.
            string bits = "1000000000000000000000000000000100000000000000000000000000000001";
            COBOLBoolean b = COBOLBoolean.LoadBoolDisplay(Encoding.ASCII.GetBytes(bits), 0, 64);
            byte[] back = new byte[64];
            COBOLBoolean.StoreBoolDisplay(b, back, 0, 64);
            Assert.Equal(bits, Encoding.ASCII.GetString(back));
        }
    }
}
