/*
 * Reads JSON text with the MFJson JS* entries from inside JSONPROG, a program the session runs so
 * that the entries have a caller on the run unit. A read starts with JSReadBegin, which returns a
 * handle and writes the root node ID into a 4-byte slot. The other entries take that handle and
 * node IDs, and they give 0 for a missing name or past the last value. Data copies a node's text
 * out as UTF-8.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.IMRT.JSON;
using Xunit;

namespace QuabeVex.IMRT.JSON.Tests
{
    /// <summary>
    /// The calling COBOL program: the JS* entries store node IDs as pointers, which needs a
    /// program on the run unit's call stack. Its entry runs the test's body inside it.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class JSONPROG : IObjectControl
    {
        /// <summary>
        /// Set by InProgram before each run and invoked unconditionally by the entry.
        /// </summary>
        internal static Action Body;
        private ObjectControl _MF_control;

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int _JSONPROG()
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                Body();
                return 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }
    }

    public class JsonReadTests
    {
        private static void InProgram(Action body)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                JSONPROG.Body = body;
                try
                {
                    session.Execute("JSONPROG", new object[0]);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }

        private static Reference Bytes(string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s);
            return new Reference(b, 0, b.Length);
        }

        /// <summary>
        /// JSGetData returns a reference to the node's text and sets its byte length in len; the
        /// text is read from the reference's Index.
        /// </summary>
        private static string Data(int handle, int node)
        {
            uint len = 0;
            Reference data = MFJson.JSGetData(handle, node, ref len);
            return Encoding.UTF8.GetString(data.Bytes, data.Index, (int)len);
        }

        [Fact]
        public void ValuesAreFoundByNameAndPosition()
        {
            InProgram(() =>
            {
                Reference text = Bytes("{ \"name\": \"A\\u00e9 \\\"x\\\"\", \"age\": 42,\n \"tags\": [\"a\", 2.5e1, true] }");
                Reference root = new Reference(8);
                int h = MFJson.JSReadBegin(text, (uint)text.Length, root);
                // The root ID is read from the first 4 bytes of root after the call.
                int rootId = (int)root.Get4Comp5(0);

                int name = MFJson.JSGetObjectNamedValue(h, rootId, Bytes("name\0"));
                Assert.Equal("A\u00e9 \"x\"", Data(h, name));

                // With a null name, 1u selects the member at position 1 counting from 0, which is
                // age.
                int age = MFJson.JSGetObjectValue(h, rootId, Reference.getNull(), 1u);
                uint nameLength = 0, count = 0;
                ushort type = 0;
                Assert.Equal(0, MFJson.JSGetValueInfo(h, age, Reference.getNull(), ref nameLength, ref type, ref count));
                Assert.Equal((ushort)386, type);
                Assert.Equal("42", Data(h, age));

                int tags = MFJson.JSGetObjectNamedValue(h, rootId, Bytes("tags\0"));
                int first = MFJson.JSGetArrayFirstValue(h, tags);
                int second = MFJson.JSGetNextValue(h, first);
                int third = MFJson.JSGetNextValue(h, second);
                Assert.Equal(new[] { "a", "2.5e1", "true" }, new[] { Data(h, first), Data(h, second), Data(h, third) });
                // Past the last element the result is 0, as it is below for a missing name.
                Assert.Equal(0, MFJson.JSGetNextValue(h, third));
                Assert.Equal(0, MFJson.JSGetObjectNamedValue(h, rootId, Bytes("none\0")));
                Assert.Equal(0, MFJson.JSReadEnd(h));
            });
        }

        /// <summary>
        /// Each case gives the error code, line, column and byte offset. In the first case the 1
        /// after the missing colon is byte 5 and column 6. In the last case é takes two bytes but
        /// one column, so x is column 6 and also offset 6.
        /// </summary>
        [Theory]
        [InlineData("{\"a\" 1}", 20, 1u, 6u, 5u)]      // no colon
        [InlineData("{\"a\":1]", 22, 1u, 7u, 6u)]      // no closing brace
        [InlineData("[1,\n 2 3]", 23, 2u, 4u, 7u)]     // no closing bracket, second line
        [InlineData("[1, 2", 26, 1u, 6u, 5u)]          // text ends early
        [InlineData("[\"a\\q\"]", 25, 1u, 4u, 3u)]     // bad escape
        [InlineData("{\"\u00e9\":x}", 11, 1u, 6u, 6u)] // bad value; offset counts UTF-8 bytes
        public void MalformedTextGivesItsErrorPosition(string json, int error, uint line, uint column, uint offset)
        {
            InProgram(() =>
            {
                Reference text = Bytes(json);
                Reference root = new Reference(8);
                int h = MFJson.JSReadBegin(text, (uint)text.Length, root);
                // A failed read leaves the root ID 0, but the handle still answers the error
                // query.
                Assert.Equal(0u, root.Get4Comp5(0));
                uint l = 0, c = 0, o = 0;
                Assert.Equal(error, MFJson.JSGetErrorLocation(h, ref l, ref c, ref o));
                Assert.Equal(new[] { line, column, offset }, new[] { l, c, o });
            });
        }

        [Fact]
        public void UnreadWalkReportsTheValuesNotFetched()
        {
            // After a is fetched, the unread walk gives b and then d, does not report the nested
            // c, and ends with 0.
            InProgram(() =>
            {
                Reference text = Bytes("{\"a\":1,\"b\":{\"c\":2},\"d\":3}");
                Reference root = new Reference(8);
                int h = MFJson.JSReadBegin(text, (uint)text.Length, root);
                int a = MFJson.JSGetObjectNamedValue(h, (int)root.Get4Comp5(0), Bytes("a\0"));
                Assert.Equal("1", Data(h, a));

                int b = MFJson.JSGetUnreadFirstValue(h);
                uint nameLength = 0, count = 0;
                ushort type = 0;
                MFJson.JSGetValueInfo(h, b, Reference.getNull(), ref nameLength, ref type, ref count);
                // b's info gives type 2 and a count of 1, for its one member c.
                Assert.Equal(new uint[] { 2, 1 }, new uint[] { type, count });
                int d = MFJson.JSGetUnreadNextValue(h);
                Assert.Equal("3", Data(h, d));
                Assert.Equal(0, MFJson.JSGetUnreadNextValue(h));
            });
        }
    }
}
