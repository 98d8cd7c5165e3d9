/*
 * Runs the password prompt programs by name through a fresh run unit while stdin holds a given
 * string, then checks the status returned and what is left in the argument fields. The helper
 * swaps Console.In for the length of one call only, so each test feeds its own input.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    // The password prompt, CALLed by name through the run unit with the input fed on stdin.
    public class PasswordReaderTests
    {
        static PasswordReaderTests()
        {
            // The run unit finds programs in the loaded assemblies; this loads the file handler.
            GC.KeepAlive(typeof(PasswordReader));
        }

        private static int CallWithInput(string input, object[] args, string program)
        {
            // Console.In is process-wide, so the old reader is kept here and put back in the
            // finally block even when the call throws.
            TextReader stdin = Console.In;
            Console.SetIn(new StringReader(input));
            try
            {
                RuntimeSessionManager session = new RuntimeSessionManager(false);
                using (session.Enter())
                    return session.Execute(program, args);
            }
            finally
            {
                Console.SetIn(stdin);
            }
        }

        [Fact]
        public void PromptReadsUserIdAndPassword()
        {
            Reference user = new Reference(20, (byte)' ');
            Reference password = new Reference(20, (byte)' ');
            object[] args = { (byte)1, user, password };
            // Two lines give the user ID and then the password; each field ends up holding the
            // typed text followed by spaces to its full 20 bytes.
            Assert.Equal(0, CallWithInput("admin\nsecret\n", args, "GetPassword"));
            Assert.Equal("admin".PadRight(20), Encoding.ASCII.GetString(user.GetBytes(20)));
            Assert.Equal("secret".PadRight(20), Encoding.ASCII.GetString(password.GetBytes(20)));
            // The first argument goes in as 1 and comes back as 6 after this input.
            Assert.Equal((byte)6, args[0]);
        }

        [Fact]
        public void EndedInputAbandonsAndKeepsTheFields()
        {
            Reference user = new Reference(100, (byte)'u');
            Reference password = new Reference(100, (byte)'p');
            object[] args = { (byte)0, user, password };
            // With no input at all the prompt returns 1 and leaves both prefilled 100-byte fields
            // exactly as they were.
            Assert.Equal(1, CallWithInput("", args, "GetLongPassword"));
            Assert.Equal(new string('p', 100), Encoding.ASCII.GetString(password.GetBytes(100)));
            Assert.Equal(new string('u', 100), Encoding.ASCII.GetString(user.GetBytes(100)));
        }
    }
}
