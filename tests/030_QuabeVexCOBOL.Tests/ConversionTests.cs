/*
 * Exercises the byte-level conversion routines for display, packed, alphanumeric, numeric-edited
 * and Reference data. Most cases store a value into a fresh buffer, then compare the bytes with an
 * ASCII string and read the value back. Theories carry their case data inline, and the Ascii
 * helper turns stored bytes into text for the assertions.
 */
using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    /// <summary>
    /// The data conversion rules that compiled COBOL rests on: signs, truncation to the picture
    /// size, and space padding.
    /// </summary>
    public class ConversionTests
    {
        private static string Ascii(byte[] b)
        {
            return Encoding.ASCII.GetString(b);
        }

        [Theory]
        [InlineData("U", -1234L, 3, "234", 234L)]      // sign dropped, high-order digit cut
        [InlineData("TS", -123L, 3, "123-", -123L)]
        [InlineData("LS", 5L, 3, "+005", 5L)]
        [InlineData("TI", -12L, 3, "01r", -12L)]       // negative overpunch 0x70 | digit
        [InlineData("LI", -120L, 3, "q20", -120L)]
        [InlineData("TS", -1000L, 3, "000+", 0L)]      // truncated to zero: no minus sign
        public void DisplayStoreAndLoad(string kind, long value, int digits, string expected, long loaded)
        {
            // Only the separate-sign kinds TS and LS end in S and get one extra byte for the sign.
            // The other kinds fold the sign into a digit, so LS with 3 digits gives the four bytes
            // "+005", while TI stores -12 in three bytes as "01r".
            byte[] b = new byte[digits + (kind.EndsWith("S") ? 1 : 0)];
            long back;
            switch (kind)
            {
                case "U": Display.Store64bitU(value, b, 0, digits); back = Display.Load64bitU(b, 0, digits); break;
                case "TS": Display.Store64bitTS(value, b, 0, digits); back = Display.Load64bitTS(b, 0, digits); break;
                case "LS": Display.Store64bitLS(value, b, 0, digits); back = Display.Load64bitLS(b, 0, digits); break;
                case "TI": Display.Store64bitTI(value, b, 0, digits); back = Display.Load64bitTI(b, 0, digits); break;
                // Any kind that matches no case above, here LI, falls to the leading overpunch
                // routines.
                default: Display.Store64bitLI(value, b, 0, digits); back = Display.Load64bitLI(b, 0, digits); break;
            }
            Assert.Equal(expected, Ascii(b));
            // The loaded value can differ from the stored one. For U both the sign and the high
            // digit are lost, so -1234 reads back as 234.
            Assert.Equal(loaded, back);
        }

        [Fact]
        public void DisplayEbcdicSignAndNumericTests()
        {
            byte[] b = new byte[2];
            // Two EBCDIC zoned digits are stored: the leading 0 as F0, and the last digit 1 with
            // the negative zone, as D1.
            Display.Store32bitTIE(-1, b, 0, 2);
            Assert.Equal(new byte[] { 0xF0, 0xD1 }, b);
            // The test routines return 0 for valid data and non-zero otherwise, as the "1A" case
            // below shows.
            Assert.Equal(0, Display.TestTIE(b, 0, 2));
            Assert.NotEqual(0, Display.TestU(Encoding.ASCII.GetBytes("1A"), 0, 2));
            Assert.True(Display.IsNumericAlpha(Encoding.ASCII.GetBytes("0123"), 0, 4));
        }

        [Theory]
        [InlineData(-123, 3, new byte[] { 0x12, 0x3D }, -123)]
        [InlineData(1234, 4, new byte[] { 0x01, 0x23, 0x4C }, 1234)]
        [InlineData(12345, 3, new byte[] { 0x34, 0x5C }, 345)]       // truncated to 3 digits
        public void PackedSignedStoreAndLoad(int value, int digits, byte[] expected, int loaded)
        {
            // Packed storage takes digits / 2 + 1 bytes, two digits per byte plus a sign nibble.
            // So 3 digits fit in 2 bytes, and 4 digits take 3 bytes with a leading zero nibble,
            // giving 01 23 4C for 1234.
            byte[] b = new byte[digits / 2 + 1];
            PackedDecimal.Store32bitS(value, b, 0, digits);
            Assert.Equal(expected, b);
            Assert.Equal(loaded, PackedDecimal.Load32bit(b, 0, digits));
        }

        [Fact]
        public void PackedUnsignedAndInvalidData()
        {
            byte[] b = new byte[1];
            // An unsigned store ends in the F sign nibble, so the single digit 5 becomes 0x5F.
            PackedDecimal.Store32bitU(5u, b, 0, 1);
            Assert.Equal(0x5F, b[0]);
            Assert.Equal(0, PackedDecimal.Test3U(b, 0, 1));
            // 0x1A holds the nibble A in a digit position, so the signed test reports the field as
            // not valid.
            Assert.NotEqual(0, PackedDecimal.Test3S(new byte[] { 0x1A, 0x2C }, 0, 3));
        }

        [Theory]
        [InlineData("ABC", 5, "ABC  ")]
        [InlineData("ABCDEF", 4, "ABCD")]
        public void AlphanumericMovePadsAndTruncates(string src, int tlen, string expected)
        {
            byte[] t = new byte[tlen];
            // A source longer than the target is cut on the right, and a shorter one is padded
            // with spaces on the right.
            Alphanumeric.MoveAlphaToAlpha(Encoding.ASCII.GetBytes(src), 0, t, 0, src.Length, tlen);
            Assert.Equal(expected, Ascii(t));
        }

        [Fact]
        public void AlphanumericJustifiedMoveAndCompare()
        {
            byte[] t = new byte[5];
            // The justified move aligns the source on the right and pads with spaces on the left.
            Alphanumeric.MoveAlphaToAlphaJ(Encoding.ASCII.GetBytes("AB"), 0, t, 0, 2, 5);
            Assert.Equal("   AB", Ascii(t));
            byte[] a = Encoding.ASCII.GetBytes("AB  AC***");
            Assert.Equal(0, Alphanumeric.CompareAlphaToAlpha(a, 0, a, 0, 2, 4));     // shorter padded with spaces
            Assert.True(Alphanumeric.CompareAlphaToAlpha(a, 0, a, 4, 2, 2) > 0);      // positive: "AB" is lower
            Assert.Equal(0, Alphanumeric.CompareAlphaToAllAlpha(a, 6, a, 6, 3, 1)); // = ALL "*"
        }

        // Edit descriptors as COBOLDesc compiles a picture: high nibble the symbol class, low
        // nibble the repeat count less one (6 Z, 4 9, 14 '.', 1 '-', 5 currency, 13 '*').
        [Theory]
        [InlineData(new byte[] { 0x61, 0x40, 0xE0, 0x41, 0x10 }, -1234, " 12.34-")]  // ZZ9.99-
        [InlineData(new byte[] { 0x61, 0x40, 0xE0, 0x41, 0x10 }, 5, "  0.05 ")]
        [InlineData(new byte[] { 0x52, 0x40 }, 7, "  $7")]                          // $$$9
        [InlineData(new byte[] { 0xD2, 0x40 }, 12, "**12")]                          // ***9
        [InlineData(new byte[] { 0x62 }, 0, "   ")]                                  // ZZZ
        public void NumericEditedStore(byte[] edesc, int value, string expected)
        {
            byte[] t = new byte[expected.Length];
            // The target length comes from the expected text, so each case also fixes the edited
            // width. For ZZ9.99- the descriptor 0x61 is two Zs, 0x40 one 9, 0xE0 the point, 0x41
            // two 9s and 0x10 the minus, so -1234 edits to " 12.34-".
            Edited.Store32bitNumericEdited(value, t, 0, t.Length, edesc, 0, edesc.Length, Encoding.ASCII.GetBytes(".,"), 0);
            Assert.Equal(expected, Ascii(t));
        }

        [Fact]
        public void ReferenceBinaryOrderAndDescriptorValue()
        {
            Reference r = new Reference(4);
            // Put4Comp5 writes the low byte first and Put4CompX the high byte first, as the two
            // assertions show. Both overwrite the same four bytes of r.
            r.Put4Comp5(0x01020304u);
            Assert.Equal(new byte[] { 4, 3, 2, 1 }, r.Bytes);
            r.Put4CompX(0x01020304u);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, r.Bytes);

            // PIC S9(3) trailing separate (type 0x18, 3 digits): Int32 reads and writes the number.
            Reference n = new Reference(Encoding.ASCII.GetBytes("042-"), 0, 4, 0x18020000);
            Assert.True(n.IsNumeric);
            Assert.Equal(-42, n.Int32);
            // Setting Int32 encodes through the same descriptor, so 7 is written as three digits
            // and a trailing '+'.
            n.Int32 = 7;
            Assert.Equal("007+", Ascii(n.Bytes));
        }

        [Fact]
        public void ReferenceStringsPadAndStopAtNull()
        {
            Reference r = new Reference(6);
            // PutString pads to the given length with spaces, and GetSpaceyString drops that
            // padding. GetNullString stops at the first zero byte, so putting 0 into byte 1 leaves
            // only "A".
            r.PutString("AB", 6, null);
            Assert.Equal("AB    ", Ascii(r.Bytes));
            Assert.Equal("AB", r.GetSpaceyString(null));
            r.Bytes[1] = 0;
            Assert.Equal("A", r.GetNullString(null));
        }
    }
}
