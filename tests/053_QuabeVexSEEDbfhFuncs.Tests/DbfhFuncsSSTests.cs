/*
 * Checks the byte-level COBOL numeric readers of DbfhFuncsSS: packed decimal to text, and COMP-5
 * and COMP-X binary fields to signed or unsigned integers. The packed reader is expected to return
 * null on bad input, and the binary readers to throw ApplicationException on lengths they reject.
 */
using QuabeVex.SEE.DbfhFuncs;
using Xunit;

namespace QuabeVex.SEE.DbfhFuncs.Tests
{
    public class DbfhFuncsSSTests
    {
        /// <summary>
        /// Packed bytes hold two digits each, and with sign 1 the last half-byte is the sign. For
        /// example, 12 34 5C at precision 5 and scale 2 gives digits 12345 with a point before the
        /// last two, 123.45. A D sign adds a minus and F adds none. Precision 4 fills three bytes
        /// with a leading zero digit. With sign 0 there is no sign half-byte, so 01 23 reads 123.
        /// The null cases are a non-digit half-byte (A) and arrays too short for the digits plus
        /// sign.
        /// </summary>
        [Theory]
        [InlineData(new byte[] { 0x12, 0x34, 0x5C }, 5, 2, 1, "123.45")]
        [InlineData(new byte[] { 0x12, 0x34, 0x5D }, 5, 0, 1, "-12345")]
        [InlineData(new byte[] { 0x01, 0x23, 0x4D }, 4, 0, 1, "-1234")]
        [InlineData(new byte[] { 0x12, 0x34, 0x5F }, 5, 0, 1, "12345")]
        [InlineData(new byte[] { 0x01, 0x23 }, 3, 0, 0, "123")]
        [InlineData(new byte[] { 0x1A, 0x34, 0x5C }, 5, 0, 1, null)]
        [InlineData(new byte[] { 0x12 }, 5, 0, 1, null)]
        [InlineData(new byte[] { 0x12, 0x34 }, 4, 0, 1, null)]
        [InlineData(new byte[] { 0x12 }, 3, 0, 0, null)]
        public void PackedDecimalReadsDigitsSignAndPoint(byte[] bytes, int precision, int scale, int sign, string expected)
        {
            Assert.Equal(expected, DbfhFuncsSS.fn_getPackedDecimal(bytes, precision, scale, sign));
        }

        [Fact]
        public void Comp5IsLittleEndianAndCompXBigEndian()
        {
            // Bytes 01 02 read as 0x0201 in COMP-5, least significant byte first, and as 0x0102 in
            // COMP-X, most significant byte first. The three- and eight-byte cases follow the same
            // rule, and FF FF unsigned is 65535.
            Assert.Equal(0x0201, DbfhFuncsSS.fn_getComp5(new byte[] { 0x01, 0x02 }));
            Assert.Equal(0x0102, DbfhFuncsSS.fn_getCompx(new byte[] { 0x01, 0x02 }));
            Assert.Equal(0x030201, DbfhFuncsSS.fn_getComp5(new byte[] { 0x01, 0x02, 0x03 }));
            Assert.Equal(0x0102030405060708, DbfhFuncsSS.fn_getCompx(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }));
            Assert.Equal(0xFFFF, DbfhFuncsSS.fn_getComp5(new byte[] { 0xFF, 0xFF }));
        }

        [Fact]
        public void SignedReadsExtendTheSignByte()
        {
            // The top bit of the most significant byte is the sign: FF FF is -1, FE FF FF is -2 in
            // COMP-5, 80 00 00 in COMP-X is -8388608, the lowest three-byte value, and 7F stays
            // 127.
            Assert.Equal(-1, DbfhFuncsSS.fn_getComp5Signed(new byte[] { 0xFF, 0xFF }));
            Assert.Equal(-2, DbfhFuncsSS.fn_getComp5Signed(new byte[] { 0xFE, 0xFF, 0xFF }));
            Assert.Equal(0x7F, DbfhFuncsSS.fn_getComp5Signed(new byte[] { 0x7F }));
            Assert.Equal(-8388608, DbfhFuncsSS.fn_getCompxSigned(new byte[] { 0x80, 0x00, 0x00 }));
            Assert.Equal(-2, DbfhFuncsSS.fn_getCompxSigned(new byte[] { 0xFF, 0xFE }));
            Assert.Equal(0x0102, DbfhFuncsSS.fn_getCompxSigned(new byte[] { 0x01, 0x02 }));
        }

        [Fact]
        public void UnsupportedLengthsThrow()
        {
            // Five bytes for COMP-5 and an empty array for signed COMP-X are both expected to
            // throw ApplicationException rather than return a value.
            Assert.Throws<System.ApplicationException>(() => DbfhFuncsSS.fn_getComp5(new byte[5]));
            Assert.Throws<System.ApplicationException>(() => DbfhFuncsSS.fn_getCompxSigned(new byte[0]));
        }
    }
}
