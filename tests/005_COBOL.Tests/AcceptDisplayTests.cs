using System;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;
using AD = QuabeVex.COBOL.AcceptDisplay.AcceptDisplay;

// A COBOL console program carries this attribute; the runtime gives the run unit its screen from it.
[assembly: AcceptDisplay]

namespace QuabeVex.COBOL.AcceptDisplay.Tests
{
    /// <summary>
    /// DISPLAY AT and ACCEPT AT through the façade, called from a program of this assembly as
    /// compiled COBOL calls it. Output is redirected under the test runner, so the screen is the
    /// runtime's virtual screen, read back with CBL_READ_SCR_CHARS.
    /// </summary>
    public class AcceptDisplayTests
    {
        [Settings(0, 0, 0)]
        private class Caller : IObjectControl
        {
            private ObjectControl _MF_control;
            public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }

            public string Run(Action calls, int line, int column, int length)
            {
                RunUnitThread thread = Control.ProgramEnter(this);
                try
                {
                    calls();
                    byte[] text = new byte[length];
                    byte[] len = { 0, (byte)length };
                    ScreenAPI.CBL_READ_SCR_CHARS(new Reference(new byte[] { (byte)(line - 1), (byte)(column - 1) }), new Reference(text), new Reference(len));
                    return Encoding.ASCII.GetString(text);
                }
                finally
                {
                    Control.ProgramExit(thread);
                }
            }
        }

        private static string OnScreen(Action calls, int line, int column, int length)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
                return new Caller().Run(calls, line, column, length);
        }

        private static Reference Text(string text)
        {
            return new Reference(Encoding.ASCII.GetBytes(text));
        }

        [Fact]
        public void DisplayAtPutsTheFieldAtTheLineAndColumn()
        {
            string screen = OnScreen(() =>
            {
                AD.SetPosition(512);
                AD.DisplayAt(new Reference(new byte[] { 7 }), Text("HELLO"), 5, 5, 2000);
            }, 5, 11, 7);
            Assert.Equal(" HELLO ", screen);
        }

        [Fact]
        public void AModifierKeyMovesTheFunctionKeysIntoItsBand()
        {
            // Control byte 5 is outside the pass-through set and the second byte is 2, so keys
            // are remapped. Key type 53 code 1 is the modifier at 1352; after it F3 (49, 3) is 33.
            Reference control = new Reference(new byte[] { 5, 2 });
            Reference area = new Reference(new byte[16]);
            Reference modifier = new Reference(new byte[] { 53, 1 });
            Reference plain = new Reference(new byte[] { 49, 3 });
            Reference f3 = new Reference(new byte[] { 49, 3 });
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                ADISKEY2 keys = new ADISKEY2();
                keys.io(control, plain, area);
                keys.io(control, modifier, area);
                keys.io(control, f3, area);
            }
            Assert.Equal(new byte[] { 49, 3 }, plain.Bytes);
            Assert.Equal(new byte[] { 49, 33 }, f3.Bytes);
        }

        [Fact]
        public void AKeywordOfTheAttributeStringSetsItsBit()
        {
            // BLINK is found in the keyword table and sets attribute bit 8; the string stays valid.
            byte ok = 1;
            Reference colours = new Reference(new byte[1]);
            Reference attributes = new Reference(new byte[1]);
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
                new ADISDYNA().run_dyna(ref ok, colours, attributes, new Reference(new byte[] { 0, 5 }), Text("BLINK"));
            Assert.Equal(0, ok);
            Assert.Equal(8, attributes.Bytes[0]);
        }
    }
}
