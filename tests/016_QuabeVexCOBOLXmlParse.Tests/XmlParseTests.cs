/*
 * Drives XmlParse.Parse with a handler that records each event as its name plus any text. The
 * tests check the event sequences for a whole document, a broken one, input that arrives in
 * pieces, and schema validation. The handler's answer steers the parse: by default it gives no
 * more input, while a test can hand back the next piece when END-OF-INPUT is raised. Parse returns
 * false in each test here whose last event is an EXCEPTION, and true in the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuabeVex.COBOL.XmlParse;
using Xunit;

namespace QuabeVex.COBOL.XmlParse.Tests
{
    public class XmlParseTests
    {
        /// <summary>
        /// Declares a single element a of type int, so "12" is valid and "x" is not.
        /// </summary>
        private const string Schema = "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"a\" type=\"xs:int\"/></xs:schema>";

        private static List<string> Events(string doc, out bool result, Func<XmlParseResult, XmlParseEventResponse> answer = null, string schema = null, int source = 0)
        {
            List<string> events = new List<string>();
            // Each event adds one entry; the response's second argument is the next piece of input
            // or null, and its first is always false here.
            XmlParseResultDelegate handler = r =>
            {
                events.Add(r.EventString + (string.IsNullOrEmpty(r.Text) ? "" : " " + r.Text));
                return answer == null ? new XmlParseEventResponse(false, null) : answer(r);
            };
            // The schema overload is used only when a schema is given; source says whether schema
            // is the schema text (0), a file path (1) or an environment variable naming the path
            // (2).
            result = schema == null
                ? XmlParse.Parse(doc, handler, XmlParseSettings.None)
                : XmlParse.Parse(doc, handler, XmlParseSettings.None, schema, source);
            return events;
        }

        [Fact]
        public void DocumentGivesItsEventSequence()
        {
            bool result;
            // Version, attribute, content, empty element and CDATA each give their own events; the
            // empty b still gives both start and end, and the CDATA text keeps its '<'.
            List<string> events = Events("<?xml version=\"1.0\"?><a x=\"1\">hi<b/><![CDATA[c<]]></a>", out result);
            Assert.True(result);
            Assert.Equal(new[] {
                "START-OF-DOCUMENT", "VERSION-INFORMATION 1.0", "START-OF-ELEMENT a", "ATTRIBUTE-NAME x",
                "ATTRIBUTE-CHARACTERS 1", "CONTENT-CHARACTERS hi", "START-OF-ELEMENT b", "END-OF-ELEMENT b",
                "START-OF-CDATA-SECTION", "CONTENT-CHARACTERS c<", "END-OF-CDATA-SECTION", "END-OF-ELEMENT a",
                "END-OF-DOCUMENT" }, events);
        }

        [Fact]
        public void BrokenDocumentGivesAnExceptionEventAndStops()
        {
            bool result;
            // b is closed by </a>, so parsing stops at the mismatch: the exception event carries
            // the input read up to that point, and nothing after it, such as c, is reported.
            List<string> events = Events("<a><b></a><c/>", out result);
            Assert.False(result);
            Assert.Equal(new[] { "START-OF-DOCUMENT", "START-OF-ELEMENT a", "START-OF-ELEMENT b", "EXCEPTION <a><b></" }, events);
        }

        [Fact]
        public void DocumentInPiecesIsAskedForAtEndOfInput()
        {
            bool result;
            // END-OF-INPUT is raised before START-OF-DOCUMENT because "<a>he" is incomplete; the
            // piece handed back is joined on, so the content arrives as one "hello".
            List<string> events = Events("<a>he", out result, r => new XmlParseEventResponse(false, r.Event == XmlEvent.EndOfInput ? "llo</a>" : null));
            Assert.True(result);
            Assert.Equal(new[] { "END-OF-INPUT", "START-OF-DOCUMENT", "START-OF-ELEMENT a", "CONTENT-CHARACTERS hello", "END-OF-ELEMENT a", "END-OF-DOCUMENT" }, events);
        }

        [Fact]
        public void AnEmptyPieceAsksForTheNext()
        {
            bool result;
            Queue<string> pieces = new Queue<string>(new[] { "", "llo</a>" });
            // An empty piece counts as no new input and END-OF-INPUT is raised again; the second
            // piece completes the document.
            List<string> events = Events("<a>he", out result, r => new XmlParseEventResponse(false, r.Event == XmlEvent.EndOfInput ? pieces.Dequeue() : null));
            Assert.True(result);
            Assert.Equal(new[] { "END-OF-INPUT", "END-OF-INPUT", "START-OF-DOCUMENT", "START-OF-ELEMENT a", "CONTENT-CHARACTERS hello", "END-OF-ELEMENT a", "END-OF-DOCUMENT" }, events);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void SchemaFromTextPathOrVariableValidates(int source)
        {
            string path = Path.Combine(Path.GetTempPath(), "xmlparse-schema-" + Guid.NewGuid().ToString("N") + ".xsd");
            File.WriteAllText(path, Schema);
            Environment.SetEnvironmentVariable("XMLPARSE_TESTS_XSD", path);
            // The file and the variable are set up in every case, so each source form names the
            // same schema.
            string schema = source == 0 ? Schema : source == 1 ? path : "XMLPARSE_TESTS_XSD";
            try
            {
                bool result;
                // A valid int passes; "x" then fails validation, and the last event is an
                // EXCEPTION.
                Events("<a>12</a>", out result, null, schema, source);
                Assert.True(result);
                List<string> events = Events("<a>x</a>", out result, null, schema, source);
                Assert.False(result);
                Assert.StartsWith("EXCEPTION", events[events.Count - 1]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UnreadableSchemaGivesOnlyAnExceptionEvent()
        {
            bool result;
            // An unreadable schema gives a single EXCEPTION event, with not even START-OF-DOCUMENT
            // before it.
            List<string> events = Events("<a>12</a>", out result, null, "/no/such/schema.xsd", 1);
            Assert.False(result);
            Assert.Equal(new[] { "EXCEPTION" }, events);
        }
    }
}
