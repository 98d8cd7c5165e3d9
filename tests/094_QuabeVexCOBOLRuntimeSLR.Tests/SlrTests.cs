/*
 * Calls the SLR library's C$JUSTIFY and C$FULLNAME through a runtime session, with ASCII helpers
 * to build arguments and to read fields back. C$JUSTIFY rewrites its field in place, and
 * C$FULLNAME fills buffers supplied by the caller with the file name it found and details about
 * the file.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.SLR;
using Xunit;

namespace QuabeVex.COBOL.Runtime.SLR.Tests
{
    public class SlrTests
    {
        static SlrTests()
        {
            // The run unit finds programs in the loaded assemblies; this loads the SLR library.
            GC.KeepAlive(typeof(mf_slr_justify));
        }

        /// <summary>
        /// Wraps a new byte array, so each call gives a separate field that the callee may
        /// overwrite.
        /// </summary>
        private static Reference Text(string s)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(s);
            return new Reference(bytes, 0, bytes.Length);
        }

        private static Reference Length(int n)
        {
            Reference r = new Reference(4);
            Comp5.Store32bit(n, r.Bytes, r.Index);
            return r;
        }

        private static string Ascii(Reference r)
        {
            return Encoding.ASCII.GetString(r.Bytes, r.Index, r.Length);
        }

        /// <summary>
        /// The field keeps its ten bytes and only the position of the text changes. In centre mode
        /// the two letters get four spaces on each side, in right mode eight spaces come before
        /// them, and an all-blank field stays blank.
        /// </summary>
        [Theory]
        [InlineData("  ab      ", "l", "ab        ")]
        [InlineData("  ab      ", "c", "    ab    ")]
        [InlineData("  ab      ", "r", "        ab")]
        [InlineData("          ", "l", "          ")]
        public void JustifyMovesTheTextInsideTheField(string text, string mode, string expected)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference field = Text(text);
                // A program's CALL "C$JUSTIFY" USING field, mode passes its arguments one by one.
                Assert.Equal(0, Control.Call(0u, "C$JUSTIFY", new object[] { field, Text(mode) }, (IObjectControl)null));
                Assert.Equal(expected, Ascii(field));
            }
        }

        [Fact]
        public void FullnameLocatesAnExistingFileAndFailsForAMissingOne()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            string name = "slr_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".dat";
            string path = Path.Combine(Environment.CurrentDirectory, name);
            // With no path list in the name, the name found is the name given.
            File.WriteAllText(path, "HELLO");
            using (session.Enter())
            {
                try
                {
                    // Filled with spaces so that Trim recovers the name, however long it is.
                    Reference full = new Reference(255, (byte)' ');
                    Reference details = new Reference(16);
                    Assert.Equal(0, session.Execute("C$FULLNAME", new object[] { Text(name), full, details }));
                    Assert.Equal(name, Ascii(full).Trim());
                    // The first eight bytes of details, read as COMP-X, hold the file's size: five
                    // for HELLO.
                    Assert.Equal(5UL, details.Get8CompX());
                }
                finally
                {
                    File.Delete(path);
                }
                // The file was deleted in the finally block, so the same name now gives 1; this
                // call passes no details buffer.
                Reference missing = new Reference(255, (byte)' ');
                Assert.Equal(1, session.Execute("C$FULLNAME", new object[] { Text(name), missing }));
            }
        }
    }
}
