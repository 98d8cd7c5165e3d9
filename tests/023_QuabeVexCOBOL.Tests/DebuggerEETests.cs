using System.Text;
using QuabeVex.COBOL;
using Xunit;

namespace DebuggerEETests
{
    public class EEBigDecimalTests
    {
        // I2T sign types as the debugger passes them: 0 unsigned, 6 leading sign included.
        const int Unsigned = 0, LeadingIncluded = 6;

        [Fact]
        public void SignedComp3_LoadsAsTextAndStoresBack()
        {
            // PIC S9(3)V99 COMP-3: 5 digits, 2 decimals, 3 bytes.
            byte[] comp3 = { 0x12, 0x34, 0x5D };
            Assert.Equal("-123.45", DebuggerEE.EEBigDecimal.LoadComp3(comp3, 3, 5, 2, 1, 0));

            byte[] typed = Encoding.ASCII.GetBytes("-12345");
            byte[] stored = DebuggerEE.EEBigDecimal.StoreComp3(new byte[3], typed, 3, typed.Length, 5, 2, 1, 0);
            Assert.Equal(comp3, stored);
        }

        [Fact]
        public void Display_LoadsWithPointAndSign()
        {
            // PIC S9(5)V99 with an included leading sign: '-' overpunch of the first digit is 0x70 in ASCII.
            Assert.Equal("00123.45", DebuggerEE.EEBigDecimal.LoadDisplay(Encoding.ASCII.GetBytes("0012345"), 7, 7, 2, Unsigned, 0));
            Assert.Equal("-00123.45", DebuggerEE.EEBigDecimal.LoadDisplay(new byte[] { 0x70, 0x30, 0x31, 0x32, 0x33, 0x34, 0x35 }, 7, 7, 2, LeadingIncluded, 0));
        }

        [Fact]
        public void DisplayStoredWithSignOverpunchLoadsBackTheSameValue()
        {
            // 0x20 is the sign-overpunch flag of a display field, as LoadDisplay reads it.
            byte[] typed = Encoding.ASCII.GetBytes("-12345");
            byte[] stored = DebuggerEE.EEBigDecimal.StoreDisplay(new byte[5], typed, 5, typed.Length, 5, 2, LeadingIncluded, 0x20);
            Assert.Equal("-123.45", DebuggerEE.EEBigDecimal.LoadDisplay(stored, 5, 5, 2, LeadingIncluded, 0x20));
        }

        [Theory]
        [InlineData(new byte[] { 0x12, 0x3A, 0x5D })]   // a nibble that is no digit
        [InlineData(new byte[] { 0x12, 0x34, 0x56 })]   // no sign nibble
        public void Comp3_RejectsBytesThatAreNoNumber(byte[] comp3)
        {
            Assert.Null(DebuggerEE.EEBigDecimal.LoadComp3(comp3, 3, 5, 2, 1, 0));
        }

        [Fact]
        public void Display_RejectsTextThatIsNoNumber()
        {
            Assert.Null(DebuggerEE.EEBigDecimal.LoadDisplay(Encoding.ASCII.GetBytes("12A45"), 5, 5, 0, Unsigned, 0));
        }

        [Fact]
        public void CompX_LoadsBigEndianBytes()
        {
            Assert.Equal("0256", DebuggerEE.EEBigDecimal.LoadCompX(new byte[] { 0x01, 0x00 }, 2, 4, 0, Unsigned, 0));
        }

        [Fact]
        public void SignedCompX_StoresTextTypedWithoutSign()
        {
            byte[] typed = Encoding.ASCII.GetBytes("300");
            Assert.Equal(new byte[] { 0x01, 0x2C }, DebuggerEE.EEBigDecimal.StoreCompX(new byte[2], typed, 2, typed.Length, 4, 0, LeadingIncluded, 0));
        }
    }
}
