using System;
using System.IO;
using System.Linq;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace XMLEXTCOB.Tests
{
    /// <summary>
    /// The XML statements as a COBOL program CALLs them: by name through the run unit, with
    /// alphanumeric fields, 4-byte binary numbers and POINTER items. The work is done by 077 over
    /// the cobxmlext stand-in (stubs/cobxmlext).
    /// </summary>
    public class XmlExtensionsTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "xmlext_" + Guid.NewGuid().ToString("N"));
        private readonly RuntimeSessionManager session = new RuntimeSessionManager(false);
        private readonly IDisposable entered;

        public XmlExtensionsTests()
        {
            Directory.CreateDirectory(dir);
            // Every Call must happen while the session is entered; Dispose leaves it.
            entered = session.Enter();
            // XMLInitialize must return 0 before any other entry is used.
            Assert.Equal(0L, Call("XMLInitialize", Number(1), Number(0)));
        }

        public void Dispose()
        {
            entered.Dispose();
            Directory.Delete(dir, true);
        }

        private long Call(string entry, params object[] args)
        {
            return Convert.ToInt64(session.ExecuteObject("XMLEXTCOB!" + entry, args));
        }

        private static Reference Field(string text, int length = 0)
        {
            // Text is padded with spaces up to length and never cut, like an alphanumeric field.
            byte[] b = Encoding.ASCII.GetBytes(text.PadRight(Math.Max(length, text.Length)));
            return new Reference(b, 0, b.Length);
        }

        private static Reference Number(int value)
        {
            Reference r = new Reference(4);
            // A 4-byte native binary, the form the entries read and update for lengths.
            Comp5.Store32bit(value, r.Bytes, r.Index);
            return r;
        }

        private static string Text(Reference r)
        {
            return Encoding.ASCII.GetString(r.Bytes, r.Index, r.Length);
        }

        private string File(string name, string content = null)
        {
            string path = Path.Combine(dir, name);
            if (content != null)
                System.IO.File.WriteAllText(path, content);
            return path;
        }

        private string Status()
        {
            Reference text = Field("", 200);
            byte more = 0;
            session.ExecuteObject("XMLEXTCOB!XMLGetStatusText", new object[] { text, more });
            // Trailing spaces are the field's padding.
            return Text(text).TrimEnd();
        }

        [Fact]
        public void RecordExportedToAFileImportsBack()
        {
            string doc = File("cust.xml");
            // The record field is exactly the 12 characters exported, and <, & and > come out
            // escaped in the file.
            Assert.Equal(0L, Call("XMLExportFile", Field("ANN 0042 <&>"), Field(doc, 80), Field("customer.mdl", 40), Field("", 40)));
            Assert.Contains("<customer>ANN 0042 &lt;&amp;&gt;</customer>", System.IO.File.ReadAllText(doc));

            Reference record = Field("", 12);
            Assert.Equal(0L, Call("XMLImportFile", record, Field(doc, 80), Field("customer.mdl", 40), Field("", 40)));
            Assert.Equal("ANN 0042 <&>", Text(record));
        }

        [Fact]
        public void RecordExportedToTextImportsBackAndTheTextIsFreedOnce()
        {
            Reference pointer = new Reference(8);
            Reference length = Number(0);
            Assert.Equal(0L, Call("XMLExportText", Field("BOB 7"), pointer, length, Field("m", 10), Field("", 10)));
            // The export stores the text's length back into the 4-byte number.
            Assert.True(Comp5.Load32bitS(length.Bytes, 0, 4) > 20);

            Reference record = Field("", 8);
            Assert.Equal(0L, Call("XMLImportText", record, pointer, length, Field("m", 10), Field("", 10)));
            // Import fills the 8-byte record and pads "BOB 7" with three spaces.
            Assert.Equal("BOB 7   ", Text(record));
            Assert.Equal(0L, Call("XMLFreeText", pointer));
            // A second free of the same pointer returns 72 instead of 0.
            Assert.Equal(72L, Call("XMLFreeText", pointer));
        }

        [Fact]
        public void StylesheetTransformsWithItsParameter()
        {
            string doc = File("in.xml", "<a><b>x</b></a>");
            string xsl = File("t.xsl", "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">"
                + "<xsl:param name=\"who\"/><xsl:template match=\"/\"><out><xsl:value-of select=\"$who\"/>-<xsl:value-of select=\"a/b\"/></out></xsl:template></xsl:stylesheet>");
            string output = File("out.xml");
            // The parameter entry takes 42 arguments: the name, the value, then 40 zero-length
            // fields.
            object[] parameters = new object[42];
            parameters[0] = Field("who");
            parameters[1] = Field("me");
            for (int i = 2; i < 42; i++)
                parameters[i] = new Reference(new byte[1], 0, 0);
            Assert.Equal(0L, Convert.ToInt64(session.ExecuteObject("XMLEXTCOB!XMLSetXSLParameter", parameters)));
            Assert.Equal(0L, Call("XMLTransformFile", Field(doc, 60), Field(xsl, 60), Field(output, 60)));
            Assert.Contains("<out>me-x</out>", System.IO.File.ReadAllText(output));

            // none.xsl is never written, so a missing stylesheet gives status 4.
            Assert.Equal(4L, Call("XMLTransformFile", Field(doc, 60), Field(File("none.xsl"), 60), Field(output, 60)));
        }

        [Theory]
        [InlineData("<n>12</n>", 0L)]
        [InlineData("<n>x</n>", 3L)]
        [InlineData("<n>12", 2L)]
        public void DocumentIsValidatedAgainstItsSchema(string content, long status)
        {
            string xsd = File("n.xsd", "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"n\" type=\"xs:int\"/></xs:schema>");
            Assert.Equal(status, Call("XMLValidateFile", Field(File("n.xml", content), 60), Field(xsd, 60)));
            if (status != 0)
                Assert.NotEqual("", Status());
        }

        [Theory]
        [InlineData("<a><b/></a>", 0L)]
        [InlineData("<a><b></a>", 2L)]
        public void TextReadFromAFileIsCheckedForWellFormedness(string content, long status)
        {
            Reference pointer = new Reference(8);
            Reference length = Number(0);
            // Reading succeeds even for malformed content; only the well-formedness checks report
            // 2.
            Assert.Equal(0L, Call("XMLGetText", pointer, length, Field(File("w.xml", content), 60)));
            Assert.Equal(status, Call("XMLWellFormedText", pointer, length));
            // Without content, File returns the path and does not rewrite the file.
            Assert.Equal(status, Call("XMLWellFormedFile", Field(File("w.xml"), 60)));
        }
    }
}
