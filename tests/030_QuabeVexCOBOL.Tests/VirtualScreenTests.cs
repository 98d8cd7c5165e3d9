/*
 * Checks ScrollDown on an 80-by-25 virtual screen. The text buffer holds one byte per cell in row
 * order, which is why the Row helper reads four bytes at row * 80.
 */
using System.Text;
using QuabeVex.COBOL.Runtime.Drawing;
using QuabeVex.COBOL.Runtime.ScreenIO;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class VirtualScreenTests
    {
        private static string Row(VirtualScreen screen, int row)
        {
            return Encoding.ASCII.GetString(screen.Text, row * 80, 4);
        }

        [Fact]
        public void ScrollDownMovesRowsDownAndBlanksTheTopRow()
        {
            VirtualScreen screen = new VirtualScreen(new RedirectedOutputConsoleWindow(80, 25), null);
            Encoding.ASCII.GetBytes("ROW0").CopyTo(screen.Text, 0);
            Encoding.ASCII.GetBytes("ROW1").CopyTo(screen.Text, 80);

            // Scrolling rows 0 to 24 down by one moves each row one lower and fills row 0 with
            // spaces.
            screen.ScrollDown(0, 24, 1);

            Assert.Equal("    ", Row(screen, 0));
            Assert.Equal("ROW0", Row(screen, 1));
            Assert.Equal("ROW1", Row(screen, 2));
        }
    }
}
