/*
 * Round-trips picture strings through RelPictureEncoder: each is encoded, then read back as a
 * picture clause in which runs of a symbol come back in count form, such as XXX as X(3).
 */
using QuabeVex.Relativity.DbUtility;
using Xunit;

namespace QuabeVex.Relativity.Tests
{
    public class RelPictureEncoderTests
    {
        [Fact]
        public void NonNumericPictureEncodesAndReadsBack()
        {
            string encoded = RelPictureEncoder.EncodeNonNumericPictureString("XXX/XB");
            Assert.Equal("180A08090F", encoded);
            Assert.Equal("X(3)/XB", RelPictureEncoder.GetPictureClause(encoded, false, "$", false));
        }

        /// <summary>
        /// The expected 9(8)9(4) for 9(12) shows that a long run can come back as several groups
        /// rather than one.
        /// </summary>
        [Theory]
        [InlineData("-ZZ9.99", "-Z(2)9.9(2)", true)]
        [InlineData("ZZ9.99", "Z(2)9.9(2)", false)]
        [InlineData("$$$9.99CR", "$(3)9.9(2)CR", true)]
        [InlineData("9(12)", "9(8)9(4)", false)]
        public void NumericPictureEncodesAndReadsBack(string picture, string readBack, bool signed)
        {
            string encoded = RelPictureEncoder.EncodeNumericPictureString(picture);
            Assert.Equal(readBack, RelPictureEncoder.GetPictureClause(encoded, true, "$", false));
            Assert.Equal(signed, RelPictureEncoder.IsSigned(encoded));
        }
    }
}
