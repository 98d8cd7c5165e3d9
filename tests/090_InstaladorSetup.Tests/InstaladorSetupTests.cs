using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace InstaladorSetup.Tests
{
    public class InstaladorSetupTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "instalador-" + Guid.NewGuid().ToString("N"));

        public InstaladorSetupTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private Process Start(string args)
        {
            // The program runs under mono. Its path is quoted so that a folder with spaces stays
            // one argument.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstaladorSetup.exe") + "\" " + args) { UseShellExecute = false };
            // Lets mono match file names regardless of case and backslashes.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        [Fact]
        public void DownloadedSetupOpensTheInstallWindow()
        {
            // The file only has to exist; its content is never used.
            File.WriteAllText(Path.Combine(dir, "Setup.exe"), "");
            // The folder and the setup file name travel as one argument, separated by a comma.
            using (var p = Start("\"" + dir + ",Setup.exe\""))
            {
                // The window waits for the user; a process still running shows it opened.
                Assert.False(p.WaitForExit(4000));
                // The window never closes without a user, so the process is stopped here.
                p.Kill();
            }
        }

        [Theory]
        [InlineData("no_mostrar_mas.flag", "true", 2)]
        [InlineData("installed_{0}.flag", "x", 3)]
        [InlineData("postpone_install_{0}.flag", "+", 4)]
        [InlineData("download_lock.flag", "otra-maquina", 5)]
        [InlineData("postpone_download.flag", "+", 6)]
        public void FlagFilesEndTheRunWithTheirExitCode(string flag, string content, int exitCode)
        {
            // "+" is replaced by a time one day ahead, so the postponement has not run out yet.
            if (content == "+") content = DateTime.Now.AddDays(1).ToString();
            // "{0}" becomes this machine's name. Flags without it keep their name as written.
            File.WriteAllText(Path.Combine(dir, string.Format(flag, Environment.MachineName)), content);
            using (var p = Start("\"" + dir + ",Setup.exe\""))
            {
                Assert.True(p.WaitForExit(30000));
                Assert.Equal(exitCode, p.ExitCode);
            }
        }

        [Fact]
        public void MissingParametersEndWithNoEnoughParameters()
        {
            using (var p = Start(""))
            {
                // This waits with no timeout, because the program ends at once without parameters.
                p.WaitForExit();
                Assert.Equal(1, p.ExitCode);
            }
        }
    }
}
