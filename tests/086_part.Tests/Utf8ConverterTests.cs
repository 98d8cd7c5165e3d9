using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

public class Utf8ConverterTests
{
    private readonly Utf8Converter converter = new Utf8Converter();

    [Fact]
    public void MultiByteTextIsDecodedClassedCountedAndConverted()
    {
        byte[] utf8 = Encoding.UTF8.GetBytes("Grüße 日本-1");
        var text = new Reference(64);
        System.Buffer.BlockCopy(utf8, 0, text.Bytes, 0, utf8.Length);

        // "ü" (2 bytes) is a lower-case letter, "日" (3 bytes) another letter, "-" a connector.
        uint codePoint = 0, position = 0; byte charByte = 0;
        Assert.Equal(0L, converter.mfchk_utf8char(new Reference(text.Bytes, 2, 2), ref codePoint, ref position, ref charByte));
        Assert.Equal(new uint[] { 0xFC, 2, 2 }, new uint[] { codePoint, position, charByte });
        Assert.Equal(0L, converter.mfchk_utf8char(new Reference(text.Bytes, 8, 3), ref codePoint, ref position, ref charByte));
        Assert.Equal(new uint[] { 0x65E5, 3, 5 }, new uint[] { codePoint, position, charByte });
        Assert.Equal(0L, converter.mfchk_utf8char(new Reference(text.Bytes, 14, 1), ref codePoint, ref position, ref charByte));
        Assert.Equal(10, charByte);

        // The first 7 characters ("Grüße 日") take 11 bytes.
        uint length = (uint)utf8.Length;
        Assert.Equal(1L, converter.mfchk_utf8trunc(text, ref length, 7u));
        Assert.Equal(11u, length);

        // To UTF-16 (encoding 1) and back gives the same bytes and length.
        length = (uint)utf8.Length;
        Assert.Equal(0L, converter.mfchk_Utf8ToAny(text, ref length, 1u));
        Assert.Equal(Encoding.Unicode.GetBytes("Grüße 日本-1"), text.GetBytes((int)length));
        Assert.Equal(0L, converter.mfchk_ToUtf8(text, ref length, 1u));
        Assert.Equal(utf8, text.GetBytes((int)length));
    }

    [Fact]
    public void TruncatingToEveryCharacterTakesTheWholeText()
    {
        // "Grüße 日本-1" is 10 characters in 16 bytes; its last character ends on the last byte.
        var text = new Reference(Encoding.UTF8.GetBytes("Grüße 日本-1"));
        uint length = 16;
        Assert.Equal(1L, converter.mfchk_utf8trunc(text, ref length, 10u));
        Assert.Equal(16u, length);
    }

    [Theory]
    [InlineData(new byte[] { 0x9F, 0x41 }, 1L, 1u)]   // a continuation byte starts nothing (so do F8-FF)
    [InlineData(new byte[] { 0xE6, 0x41, 0x41 }, 3L, 3u)] // a lead byte not followed by 10xxxxxx
    [InlineData(new byte[] { 0xF0, 0x9F, 0x98, 0x80 }, 0L, 4u)] // U+1F600: past the class table, no class
    public void SequencesTheTablesCannotClass(byte[] bytes, long result, uint position)
    {
        uint codePoint = 0, pos = 0; byte charByte = 9;
        Assert.Equal(result, converter.mfchk_utf8char(new Reference(bytes), ref codePoint, ref pos, ref charByte));
        Assert.Equal(position, pos);
        Assert.Equal(0, charByte);
    }
}
