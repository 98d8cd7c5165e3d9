using QuabeVex.COBOL.CompilerUtil;
using Xunit;

public class CheckerTests
{
    private class Listener : ISyntaxListener
    {
        public void StartFile(string filename) { }
        public void CloseFile() { }
        public void PushTag(Tag tag) { }
        public void PopTag() { }
    }

    // The native checker (check.dll) and the COBOL run-time system are not on this machine: a parse
    // throws, as the failed native call would, instead of reaching native code.
    [Fact]
    public void ParseWithoutTheNativeCheckerThrows()
    {
        Checker checker = CheckerFactory.GetChecker();
        Assert.Throws<CheckerException>(() => checker.ParseFromStream(new DummyFileResolverForTest(), null, new Listener(), null, "prog.cbl", "", 0u));
        Assert.Throws<CheckerException>(() => checker.ProcessReservedWords(null));
    }

    private class DummyFileResolverForTest : IFileResolver
    {
        public string Locate(string filename) { return filename; }
        public ICheckerStream Open(string filename, ref CheckerStreamEncodings pEncoding) { return null; }
    }

    // Tags and attributes arrive from the checker as text and are matched by their TagName.
    [Theory]
    [InlineData("cobol_element_class", CheckerTagName.TAG_CLASS_NAME)]
    [InlineData("cobol_repositry", CheckerTagName.TAG_REPOSITORY_ENTRY)]
    [InlineData("COBOL_ELEMENT_CLASS", CheckerTagName.TAG_UNKNOWN)]
    public void TagsAreMatchedByTheirCheckerText(string text, CheckerTagName tag)
    {
        Assert.Equal(tag, Tag.GetTagByName(text));
    }

    [Fact]
    public void AttributesKeepTheirTextAndIntegerValue()
    {
        var tag = new Tag(CheckerTagName.TAG_VAR);
        tag.AddAttribute(Tag.GetAttrByName("attr_integer"), "42");
        Assert.Equal(42, tag.GetIntegerAttribute(CheckerAttributeName.ATTR_INT_VAL));
        Assert.Equal("cobol_var", tag.TagToString());
    }
}
