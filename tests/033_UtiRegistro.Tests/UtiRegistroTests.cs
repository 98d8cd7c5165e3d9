/*
 * Runs UtiRegistro.exe as a mono process with its arguments appended unquoted. Each run is judged
 * by its exit code and by the UtiRegistroError*.txt files it leaves in the test output folder.
 * Tests put an empty MSCOMCTL.OCX in that folder so the Registrar run has a component to try. They
 * delete it and any error files afterwards so later runs start from the same state.
 */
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

        private static int Run(string args, string path = null)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "UtiRegistro.exe") + "\" " + args) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Prepends the given folder to PATH so that a regsvr32 found there is used before any
            // other.
            if (path != null) start.EnvironmentVariables["PATH"] = path + ":" + Environment.GetEnvironmentVariable("PATH");
            using (var p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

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

        [Fact]
        public void AFailingRegsvr32EndsWithErrorRegistering()
        {
            // A regsvr32 stand-in on the PATH that fails for every file.
            string tools = Path.Combine(Path.GetTempPath(), "regsvr32-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tools);
            // A shell script named regsvr32.exe that exits with 5; chmod makes it runnable, and
            // WaitForExit ensures that is done before the run starts.
            File.WriteAllText(Path.Combine(tools, "regsvr32.exe"), "#!/bin/sh\nexit 5\n");
            Process.Start("chmod", "+x \"" + Path.Combine(tools, "regsvr32.exe") + "\"").WaitForExit();
            File.WriteAllText(Path.Combine(Bin, "MSCOMCTL.OCX"), "");
            try
            {
                // A failing registration gives exit code 6, not the script's own 5.
                Assert.Equal(6, Run("Registrar", tools));
            }
            finally
            {
                File.Delete(Path.Combine(Bin, "MSCOMCTL.OCX"));
                // Error files are removed too, since a failed registration run may write one.
                foreach (var f in Directory.GetFiles(Bin, "UtiRegistroError*.txt")) File.Delete(f);
                Directory.Delete(tools, true);
            }
        }

        [Theory]
        [InlineData("", 1, "Faltan parametros de entrada")]
        [InlineData("Otro", 4, "Parametro no definido: Otro")]
        public void BadParametersEndThroughHandleError(string args, int exitCode, string message)
        {
            // Old error files are cleared first so Single() below sees only this run's file.
            foreach (var f in Directory.GetFiles(Bin, "UtiRegistroError*.txt")) File.Delete(f);

            Assert.Equal(exitCode, Run(args));

            string error = Directory.GetFiles(Bin, "UtiRegistroError*.txt").Single();
            // The file holds exactly this JSON text, with success given as the string "false".
            Assert.Equal("{\"success\":\"false\", \"resultMessage\":\"" + message + "\"}", File.ReadAllText(error));
            File.Delete(error);
        }
    }
}
