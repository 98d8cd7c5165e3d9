/*
 * Runs xmlchk's XML GENERATE and JSON GENERATE entries inside GENPROG, a program that the session
 * runs by name and that loads xmlchk through Control.Load before handing it to the test's body.
 * Each generation starts with a reset, then makes one call per element: an opening name, content
 * items, and a closing name that starts with /. The target and the response count are passed to
 * every call, and the count ends as the length of the text.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Xmlgen;
using Xunit;

namespace QuabeVex.COBOL.Xmlgen.Tests
{
    /// <summary>
    /// The program whose XML GENERATE / JSON GENERATE statements call xmlchk: it loads xmlchk as
    /// compiled code does (Control.Load) and runs the test's body with it.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class GENPROG : IObjectControl
    {
        /// <summary>
        /// It must be set before the program runs, because the entry calls it unconditionally.
        /// </summary>
        internal static Action<xmlchk> Body;
        private ObjectControl _MF_control;

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int _GENPROG()
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                Body((xmlchk)Control.Load(typeof(xmlchk).TypeHandle, this));
                return 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }
    }

    public class XmlgenTests
    {
        /// <summary>
        /// Runs body inside GENPROG in a fresh session and rethrows the body's own exception rather
        /// than the reflection wrapper.
        /// </summary>
        private static void InProgram(Action<xmlchk> body)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                GENPROG.Body = body;
                try
                {
                    session.Execute("GENPROG", new object[0]);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }

        private static Reference Alpha(string s)
        {
            byte[] b = Encoding.ASCII.GetBytes(s);
            return new Reference(b, 0, b.Length);
        }

        private static Reference Nat(string s)
        {
            byte[] b = Encoding.Unicode.GetBytes(s);
            return new Reference(b, 0, b.Length);
        }

        /// <summary>
        /// Reads items as triples of element name, content (null for none) and flags; every call
        /// writes into one 400-byte target, and response ends as the number of bytes to return.
        /// </summary>
        private static string Xml(xmlchk x, params object[] items)
        {
            Reference tgt = new Reference(400);
            int response = 0, reason = 0;
            x.MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
            for (int i = 0; i < items.Length; i += 3)
            {
                Reference content = items[i + 1] == null ? Reference.getNull() : Alpha((string)items[i + 1]);
                x.MFCHK_XMLGENERATE(Alpha((string)items[i]), content, tgt, ref response, (int)items[i + 2], ref reason);
                // A nonzero reason fails the test at the element that caused it.
                Assert.Equal(0, reason);
            }
            return Encoding.ASCII.GetString(tgt.Bytes, 0, response);
        }

        [Fact]
        public void XmlGenerateWritesTheRecord()
        {
            InProgram(x => Assert.Equal(
                "<?xml version=\"1.0\" ?><rec id=\"7\"><name>A&lt;n &amp; &quot;B&apos;</name><age>-42</age></rec>",
                Xml(x, "rec", null, 32, "id", "0007", 64 | 1, "name", "A<n & \"B'  ", 0, "age", "-0042", 1, "/rec", null, 0)));
        }

        [Fact]
        public void JsonGenerateWritesTheRecord()
        {
            InProgram(x =>
            {
                Reference nat = new Reference(800);
                int response = 0, reason = 0;
                x.MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
                // Generation first goes to a UTF-16 buffer of 800 bytes; response counts
                // characters, so the copy below takes response*2 bytes.
                x.MFCHK_JSONGENERATE_NAT(Alpha("rec"), Reference.getNull(), Reference.getNull(), nat, ref response, 0, ref reason);
                x.MFCHK_JSONGENERATE_NAT(Alpha("name"), Reference.getNull(), Nat("A\"n\t  "), nat, ref response, 8, ref reason);
                x.MFCHK_JSONGENERATE_NAT(Alpha("age"), Reference.getNull(), Nat("-0042"), nat, ref response, 1 | 8, ref reason);
                // With no content and flags 1048576, ok is expected to come out as the literal
                // true.
                x.MFCHK_JSONGENERATE_NAT(Alpha("ok"), Reference.getNull(), Reference.getNull(), nat, ref response, 1048576, ref reason);
                x.MFCHK_JSONGENERATE_NAT(Alpha("/rec"), Reference.getNull(), Reference.getNull(), nat, ref response, 256, ref reason);
                Assert.Equal(0, reason);

                Reference text = new Reference(100);
                int length = response;
                // Turns the national text into the UTF-8 text checked below; length goes in as the
                // character count and comes back as the byte count.
                x.MFCHK_JSONGENERATE(new Reference(nat.Bytes, 0, response * 2), text, ref length, ref reason);
                Assert.Equal(0, reason);
                // The quote and tab in name are expected as \" and \t with its trailing spaces
                // dropped, and -0042 as the number -42.
                Assert.Equal("{\"rec\":{\"name\":\"A\\\"n\\t\",\"age\":-42,\"ok\":true}}", Encoding.UTF8.GetString(text.Bytes, 0, length));
            });
        }

        [Theory]
        [InlineData("A b  ", 0, "<v>A b</v>")]                   // trailing spaces dropped
        [InlineData("0042", 1, "<v>42</v>")]                     // numeric: leading zeros dropped
        [InlineData("0000", 1, "<v>0</v>")]                      // numeric zero keeps one digit
        [InlineData("a\u0001b", 0, "<hex.v>610162</hex.v>")]     // control character: hex content
        public void ContentIsWrittenByItsRules(string content, int flags, string expected)
        {
            InProgram(x => Assert.Equal(expected, Xml(x, "v", content, flags)));
        }

        [Fact]
        public void TargetTooSmallGivesReason400AndWritesNothing()
        {
            InProgram(x =>
            {
                Reference small = new Reference(10);
                int response = 0, reason = 0;
                x.MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
                x.MFCHK_XMLGENERATE(Alpha("name"), Alpha("toolongvalue"), small, ref response, 0, ref reason);
                Assert.Equal(400, reason);
                // The target stays all zeros, so a value too long for it leaves nothing partly
                // written.
                Assert.Equal(new byte[10], small.Bytes);
            });
        }

        [Fact]
        public void CodePageVariantWritesTheSameRecord()
        {
            InProgram(x =>
            {
                // xmlchkp is built directly, not loaded through Control.Load; its calls take the
                // same arguments, with a status in place of the reason.
                xmlchkp p = new xmlchkp();
                Reference tgt = new Reference(200);
                int length = 0, status = 0;
                p.MFCHK_XMLRESETP(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
                p.MFCHK_XMLGENERATEP(Alpha("rec"), Reference.getNull(), tgt, ref length, 0, ref status);
                p.MFCHK_XMLGENERATEP(Alpha("name"), Alpha("A<n "), tgt, ref length, 0, ref status);
                p.MFCHK_XMLGENERATEP(Alpha("/rec"), Reference.getNull(), tgt, ref length, 0, ref status);
                Assert.Equal(0, status);
                Assert.Equal("<rec><name>A&lt;n</name></rec>", Encoding.ASCII.GetString(tgt.Bytes, 0, length));
            });
        }
    }
}
