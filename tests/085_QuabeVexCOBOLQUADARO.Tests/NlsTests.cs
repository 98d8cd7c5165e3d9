using System.Text;
using QuabeVex.COBOL.RuntimeServices;
using QuabeVex.COBOL.RuntimeServices.DataTypes;
using Xunit;

// Job: the junit writer escapes a failure message for an XML attribute through quadaro_escentity;
// the target gets the entities and the call returns the escaped length. A target too short for a
// whole entity stops before it.
public class NlsTests
{
    [Theory]
    [InlineData(40, "a<b & \"c\"", "a&lt;b &amp; &quot;c&quot;")]
    [InlineData(3, "ab<", "ab")]
    public void EscEntity_WritesXmlEntities(int room, string text, string expected)
    {
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            Alphanumeric source = new Alphanumeric(text.Length, text);
            byte[] buffer = new byte[room];
            Alphanumeric target = new Alphanumeric(room, buffer, 0);
            Assert.Equal(expected.Length, runUnit.Call("quadaro_escentity", source.Reference, text.Length, target.Reference, room));
            Assert.Equal(expected.PadRight(room), Encoding.ASCII.GetString(buffer));
        }
    }

    [Theory]
    [InlineData("ab c  ", 2)]
    [InlineData("\"a b\" c", 4)]
    public void GetLenSp_StopsBeforeTheTerminatorPastAnOpeningQuote(string text, long expected)
    {
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            Alphanumeric field = new Alphanumeric(text.Length, text);
            Assert.Equal(expected, runUnit.Call("quadaro_getlen_sp", field.Reference, text.Length));
        }
    }

    [Theory]
    [InlineData("quadaro_getlen_sp")]
    [InlineData("quadaro_getlen_fn")]
    [InlineData("quadaro_getlen_z")]
    public void GetLen_FieldWithNoTerminatorGivesItsOwnLength(string entry)
    {
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            Alphanumeric field = new Alphanumeric(4, "abcd");
            Assert.Equal(4L, runUnit.Call(entry, field.Reference, 4));
        }
    }
}
