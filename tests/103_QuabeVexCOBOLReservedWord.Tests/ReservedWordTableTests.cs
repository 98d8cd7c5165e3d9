/*
 * Checks ReservedWordTable's two lookups, LookupWord for the default table and LookupWordDialect
 * for a given dialect and level; both give 0 when no token applies.
 */
using QuabeVex.COBOL.ReservedWord;
using Xunit;

public class ReservedWordTableTests
{
    [Fact]
    public void LookupWordGivesTheTokenOfAWordAndNoneForANonWord()
    {
        var table = new ReservedWordTable();
        Assert.Equal((uint)CobolToken.TK__PERFORM, table.LookupWord("PERFORM"));
        // A lowercase word is found too.
        Assert.Equal((uint)CobolToken.TK__END_IF, table.LookupWord("end-if"));
        // A word that only starts with a reserved word gives 0.
        Assert.Equal(0u, table.LookupWord("PERFORMED-X"));
        Assert.Equal(1u, table.GetWordStart());
    }

    [Theory]
    [InlineData("MOVE", (uint)CobolDialect.RSV_ANS85, 0u, (uint)CobolToken.TK__MOVE)]
    // Context words (here SQL) need the context flag or the highest MF level.
    [InlineData("SQL", (uint)CobolDialect.RSV_ANS85, 0u, 0u)]
    [InlineData("SQL", (uint)CobolDialect.RSV_CONTEXT, 0u, (uint)CobolToken.TK__SQL)]
    [InlineData("SQL", (uint)CobolDialect.RSV_ANS85, 127u, (uint)CobolToken.TK__SQL)]
    [InlineData("", (uint)CobolDialect.RSV_ANS85, 127u, 0u)]
    public void LookupWordDialectAppliesDialectAndLevel(string word, uint dialect, uint level, uint token)
    {
        // An empty word gives 0 even at level 127.
        Assert.Equal(token, new ReservedWordTable().LookupWordDialect(word, dialect, level));
    }
}
