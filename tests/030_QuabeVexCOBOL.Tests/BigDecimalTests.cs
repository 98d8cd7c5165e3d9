/*
 * Checks two edges of the decimal code. The first is rounding an exact half in a division whose
 * divisor needs more than one base-10000 limb. The second is storing zero into a three-byte field.
 */
using QuabeVex.COBOL.Program;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class BigDecimalTests
    {
        [Fact]
        public void RoundedDivisionRoundsAnExactHalfUpWithALongDivisor()
        {
            // 6172.5 / 12345 = 0.5 exactly; the divisor takes two base-10000 limbs.
            BigDecimal q = BigDecimal.DivideAlignRounded(BigDecimal.Parse("6172.5"), BigDecimal.Parse("12345"), 0);
            // With scale 0 the quotient is a whole number, and the exact 0.5 must round up to 1
            // rather than truncate to 0.
            Assert.Equal("1", q.ToString());
        }

        [Fact]
        public void ZeroStoresAsZeroDigits()
        {
            // The buffer is filled with 9s first, so the assertion proves the store wrote every
            // byte and did not skip the field for a zero value.
            byte[] b = { 9, 9, 9 };
            BigDecimal.StoreComp2SolbenorU(BigDecimal.Parse("0"), b, 0, 3, 0);
            Assert.Equal(new byte[] { 0, 0, 0 }, b);
        }
    }
}
