/*
 * Runs the EnvioMail executable under mono as a child process, with one pipe-separated argument
 * per run, and checks its exit code and the files it leaves in a per-test temporary folder. xUnit
 * builds a new instance for each test, so the constructor gives each test its own folder and a
 * started server on port 5081. Dispose stops the server and deletes the folder. A sent mail is
 * checked through a later History run, which writes respHA.txt and respHB.txt next to the resp.txt
 * path it is given.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WebServices;
using Xunit;

namespace EnvioMail.Tests
{
    /// <summary>
    /// Runs EnvioMail.exe against the stand-in web services on port 5081 (App.config).
    /// </summary>
    public class EnvioMailTests : IDisposable
    {
        /// <summary>
        /// The trailing slash lets the tests append file names by plain concatenation.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "enviomail-" + Guid.NewGuid().ToString("N")) + "/";
        private readonly StandInServer server = new StandInServer(5081);

        public EnvioMailTests()
        {
            Directory.CreateDirectory(root);
            server.Start();
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(root, true);
        }

        private static int Run(string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EnvioMail.exe");
            // The whole argument string goes inside one pair of quotes, so fields with spaces,
            // such as the subject, reach the program as a single argument.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + args + "\"") { UseShellExecute = false };
            // MONO_IOMAP=all asks Mono to map Windows-style path names (separators and letter
            // case) in the child's file calls.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void TheSentMailIsInTheGroupHistory()
        {
            File.WriteAllText(root + "F1.pdf", "%PDF-1.4");
            File.WriteAllText(root + "adjuntos.lst", root + "F1.pdf\r\n");
            Assert.Equal(0, Run("EMail|Juan Perez|juan@example.com|Factura F1|Empresa|emp@example.com|" + root + "adjuntos.lst|Adjunto la factura|55,900123456-1"));

            Assert.Equal(0, Run("History|900123456|GetGroupId|PYME-900123456-1|" + root + "resp.txt"));

            // respHA.txt holds one pipe-separated line: field 0 is the group id, field 1 the state
            // and field 6 the recipient's address.
            string[] line = File.ReadAllText(root + "respHA.txt").Trim().Split('|');
            Assert.Equal("PYME-900123456-1", line[0]);
            Assert.Equal("Enviado", line[1]);
            Assert.Equal("juan@example.com", line[6]);
            // The expected subject joins the mail's fourth, second and fifth fields as "<subject>
            // de <name> enviado por: <company>", and the one-line list gives one attachment.
            Assert.Contains("\"Subject\":\"Factura F1 de Juan Perez enviado por: Empresa\"\"Attachments\":1", File.ReadAllText(root + "respHB.txt"));
        }

        [Fact]
        public void AnUnknownGroupIsNotFound()
        {
            // Exit 3 means the group was not found, and in that case no respHA.txt is written.
            Assert.Equal(3, Run("History|900123456|GetExternalSendId|PYME-1-000000000|" + root + "resp.txt"));

            Assert.False(File.Exists(root + "respHA.txt"));
        }

        [Fact]
        public void AnHttpErrorOfTheHistoryServiceEndsInTheLoadDocumentExit()
        {
            // An unknown function goes to the balance service, which answers 404.
            Assert.Equal(5, Run("History|900123456|GetNothing|PYME-1-000000000|" + root + "resp.txt"));
        }

        [Theory]
        [InlineData("EMail||juan@example.com|Factura||||cuerpo|1,2")]
        [InlineData("History|900123456||ID|{0}resp.txt")]
        [InlineData("Fax|a|b")]
        public void RejectedParametersExitWithNoEnoughParameters(string args)
        {
            // Only the History case has a {0} for the folder. Each case leaves a field empty or
            // names a kind other than EMail and History, and each ends in exit 1.
            Assert.Equal(1, Run(string.Format(args, root)));
        }

        [Fact]
        public void MissingFieldsEndInTheExceptionExit()
        {
            Assert.NotEqual(0, Run("History|900123456"));
        }

        [Fact]
        public void TheDailyTraceKeepsTheMessagesOfEveryRun()
        {
            // The trace file is named by today's date and sits in the executable's folder.
            // Deleting it first makes the count start at zero, so two matching lines after two
            // runs show that each run appends to the file.
            string trace = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DateTime.Now.ToString("yyyy_MM_dd") + "_trace.txt");
            File.Delete(trace);

            Assert.Equal(3, Run("History|900123456|GetExternalSendId|PYME-1-000000000|" + root + "resp.txt"));
            Assert.Equal(3, Run("History|900123456|GetExternalSendId|PYME-1-000000000|" + root + "resp.txt"));

            Assert.Equal(2, File.ReadAllLines(trace).Count(l => l.Contains("msg:Solicitando Historial de correos enviados")));
        }
    }
}
