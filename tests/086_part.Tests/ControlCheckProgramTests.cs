/*
 * Checks that ProcessPair puts the word at a position of a code's list in code and moves the
 * position on by one, leaving it where it is at the list's closing 0.
 */
using Xunit;

public class ControlCheckProgramTests
{
    // Code 0's list is 5, 3, 2 (then its 0 word); code 23 has none.
    [Fact]
    public void WalksACodesList()
    {
        var check = new ControlCheckProgram();
        uint[] words = { 5, 3, 2, 0 };
        for (uint position = 0; position < 4; position++)
        {
            uint code = 0, at = position;
            check.ProcessPair(ref code, ref at);
            Assert.Equal(words[position], code);
            // At position 3, the closing 0 word, the position comes back unchanged; at 0 to 2 it
            // comes back one higher.
            Assert.Equal(position < 3 ? position + 1 : position, at);
        }
        uint none = 23, start = 0;
        check.ProcessPair(ref none, ref start);
        Assert.Equal(0u, none);
    }
}
