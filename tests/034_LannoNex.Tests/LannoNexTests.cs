/*
 * Runs the LannoNex executable under mono as a separate process with one semicolon-separated
 * argument, then checks its exit code and the files it writes into a fresh temporary folder. The
 * first field picks the operation and the third names the result file, from which the output names
 * are derived. Exit code 0 is success, 1 is rejected parameters and 2 is a failed token lookup.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace LannoNex.Tests
{
    public class LannoNexTests : IDisposable
    {
        /// <summary>
        /// The folder path ends with '/' so that the tests can build file paths by plain
        /// concatenation.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "lannonex-" + Guid.NewGuid().ToString("N")) + "/";

        public LannoNexTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private static int Run(string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LannoNex.exe");
            // The whole argument string is quoted as a single argument. MONO_IOMAP=all makes Mono
            // resolve paths without regard to case or separator style.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + args + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void Op3EncodesTheJsonWithTheSignatureHash()
        {
            // The data file holds the JSON with %%% as the token, then the signature line "firma".
            File.WriteAllText(root + "datos.txt", "{\"token\":\"%%%\"}\r\nfirma\r\n");

            Assert.Equal(0, Run("3;x;" + root + "r.txt;0;" + root + "datos.txt"));

            string md5;
            using (MD5 hash = MD5.Create())
                md5 = BitConverter.ToString(hash.ComputeHash(Encoding.ASCII.GetBytes("firma"))).Replace("-", "").ToLower();
            string expected = "JsonBase64:" + Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"token\":\"" + md5 + "\"}"));
            // rB.txt is trimmed because it may end in a line break, while rA.txt must match
            // exactly.
            Assert.Equal(expected, File.ReadAllText(root + "rB.txt").Trim());
            Assert.Equal(expected, File.ReadAllText(root + "rA.txt"));
        }

        [Fact]
        public void Op4WritesTheTagValueOfAnXmlWithReservedCharacters()
        {
            File.WriteAllText(root + "f.xml", "<Invoice><Total>100 & 5</Total><cbc:UUID xmlns:cbc=\"urn:x\">abc</cbc:UUID></Invoice>");

            Assert.Equal(0, Run("4;Total;" + root + "r.txt;0;" + root + "f.xml"));
            Assert.Equal(0, Run("4;cbc:UUID;" + root + "s.txt;0;" + root + "f.xml"));

            // The ampersand comes back unescaped, and the prefixed tag cbc:UUID is found by its
            // full name. The output names differ by case: r.txt gives r.txtxml.txt, and s.txt
            // gives sxmlA.txt.
            Assert.Equal("100 & 5", File.ReadAllText(root + "r.txtxml.txt").Trim());
            Assert.Equal("abc", File.ReadAllText(root + "sxmlA.txt"));
        }

        [Theory]
        [InlineData("1;12345678901234;{0};0;x", "LannoNexError.txt")]
        [InlineData("2;12345678901234;{0}r.txt;900123;x", "rError.txt")]
        public void SerialJobsEndAtTheEncryptedServiceAddress(string args, string errorFile)
        {
            // The token service URL is an AES-encrypted literal whose key is a placeholder.
            Assert.Equal(2, Run(string.Format(args, root)));

            // The error text is written to a file named after the result path, or to
            // LannoNexError.txt when the third field is only the folder.
            Assert.Contains("Error al consultar el TOKEN del Serial", File.ReadAllText(root + errorFile));
        }

        [Theory]
        [InlineData("1;123;{0};0;x")]
        [InlineData("9;dato;{0}r.txt;0;x")]
        [InlineData("4;;{0}r.txt;0;x")]
        public void RejectedParametersExitWithNoEnoughParameters(string args)
        {
            // Exit code 1 covers a short second field for operation 1, an operation number 9, and
            // an empty tag for operation 4.
            Assert.Equal(1, Run(string.Format(args, root)));
        }

        [Fact]
        public void MissingFieldsAreReportedInTheLogFile()
        {
            Assert.Equal(1, Run("1;x"));

            // With too few fields the program writes the index exception message to
            // LannoNexLOG.txt beside the executable.
            Assert.Contains("Index was outside", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LannoNexLOG.txt")));
        }
    }
}
