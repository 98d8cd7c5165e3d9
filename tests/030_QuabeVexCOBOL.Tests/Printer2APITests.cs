/*
 * Checks that PC_PRINTER_DEFAULT_FONT, called inside an entered session, returns 0 for a font
 * given as a two-byte length followed by the name. The length 5 covers exactly the five bytes of
 * "Arial".
 */
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class Printer2APITests
    {
        [Fact]
        public void DefaultFontTakesTheNameOfTheGivenLength()
        {
            // A two-byte COMP-5 length, as PC_WIN_SET_PDEF_FONT builds it, then the name.
            Reference font = new Reference(new byte[] { 5, 0, (byte)'A', (byte)'r', (byte)'i', (byte)'a', (byte)'l' }, 0, 7);
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
                Assert.Equal(0, Printer2API.PC_PRINTER_DEFAULT_FONT(font, 10u, 0u));
        }
    }
}
