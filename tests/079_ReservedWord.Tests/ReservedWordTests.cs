using QuabeVex.COBOL.ReservedWord;
using Xunit;

public class ReservedWordTests
{
    // The checker hands each word of its table to ProcessNextRsv; Lookup then answers by dialect.
    [Fact]
    public void LookupFindsARegisteredWordByDialect()
    {
        var words = new ReservedWords();
        words.ProcessNextRsv("PERFORM", (uint)CobolDialect.RSV_ANS85, 0, (uint)CobolToken.TK__PERFORM, 0);
        words.ProcessNextRsv("END-IF", (uint)CobolDialect.RSV_ANS85, 0, (uint)CobolToken.TK__END_IF, 0);

        Assert.Equal(CobolToken.TK__PERFORM, words.Lookup("perform", Dialect.DialectAll).Token);
        Assert.Null(words.Lookup("PERFORMX", Dialect.DialectAll));
        Assert.Equal(CobolToken.TK__PERFORM, words.LookupToken(CobolToken.TK__PERFORM).Token);
        Assert.True(words.LookupToken(CobolToken.TK__END_IF).HasPosition(ReservedWordPosition.EndScope));
    }

    [Fact]
    public void DialectAndLevelDecideWhetherAWordIsAllowed()
    {
        var words = new ReservedWords();
        // An ANS85-only word at MF level 5 is refused by an OSVS setting at level 2, allowed at level 5.
        words.ProcessNextRsv("CONTENT", (uint)CobolDialect.RSV_ANS85, 5, (uint)CobolToken.TK__CONTENT, 0);
        Assert.Null(words.Lookup("CONTENT", new Dialect(CobolDialect.RSV_OSVS, 2)));
        Assert.NotNull(words.Lookup("CONTENT", new Dialect(CobolDialect.RSV_OSVS, 5)));
        Assert.NotNull(words.Lookup("CONTENT", new Dialect(CobolDialect.RSV_ANS85, 0)));
        // Token 0 and the BINARY2 token are never registered.
        words.ProcessNextRsv("NOTHING", 0xFFFFFFFF, 0, 0, 0);
        Assert.Null(words.Lookup("NOTHING", Dialect.DialectAll));
        Assert.Contains("CONTENT", words.GetWordsForDialect(new Dialect(CobolDialect.RSV_ANS85, 0)));
    }

    [Theory]
    [InlineData("binary-char", "System.SByte")]
    [InlineData("BINARY-LONG UNSIGNED", "System.UInt32")]
    [InlineData("no-such-type", null)]
    public void PredefinedTypesMapCobolNamesToFrameworkNames(string cobol, string clr)
    {
        Assert.Equal(clr, PredefinedTypes.CobolTypes.GetFrameworkName(cobol));
    }

    [Fact]
    public void PredefinedTypesMapBack()
    {
        Assert.Equal("binary-short", PredefinedTypes.CobolTypes.GetCobolNameFromCdi2Name("pic s9(4) comp-5"));
        Assert.Equal("float-long", PredefinedTypes.CobolTypes.GetCobolNameFromFrameworkName("System.Double"));
    }
}
