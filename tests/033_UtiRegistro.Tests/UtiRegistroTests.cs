using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace UtiRegistro.Tests
{
    public class UtiRegistroTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        private static int Run(string args)
        {
            // The arguments are appended unquoted, so an empty string passes no argument at all.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "UtiRegistro.exe") + "\" " + args) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        /// <summary>
        /// An empty MSCOMCTL.OCX in the binary folder gives the list one present file to try. The
        /// file is removed in finally.
        /// </summary>
        [Fact]
        public void RegistrarWalksTheComponentListAndEndsOk()
        {
            // regsvr32 is not on this system: each present file is tried, the failure is traced and the run ends OK.
            File.WriteAllText(Path.Combine(Bin, "MSCOMCTL.OCX"), "");
            try
            {
                Assert.Equal(0, Run("Registrar"));
            }
            finally
            {
                File.Delete(Path.Combine(Bin, "MSCOMCTL.OCX"));
            }
        }

        [Theory]
        [InlineData("", 1, "Faltan parametros de entrada")]
        [InlineData("Otro", 4, "Parametro no definido: Otro")]
        public void BadParametersEndThroughHandleError(string args, int exitCode, string message)
        {
            // Old error files are removed first, so Single matches only the file written by this
            // run.
            foreach (var f in Directory.GetFiles(Bin, "UtiRegistroError*.txt")) File.Delete(f);

            Assert.Equal(exitCode, Run(args));

            string error = Directory.GetFiles(Bin, "UtiRegistroError*.txt").Single();
            // The error file holds a single JSON-like object with success false and the message.
            Assert.Equal("{\"success\":\"false\", \"resultMessage\":\"" + message + "\"}", File.ReadAllText(error));
            File.Delete(error);
        }
    }
}
