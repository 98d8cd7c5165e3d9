/*
 * Runs Shortcut.exe under mono with HOME pointed at a temporary folder holding an empty Desktop,
 * then inspects what appears there. The one argument is a semicolon-separated string giving the
 * link name, the target program and the icon path. The written file is checked by its first byte,
 * by the target path as plain text and by the icon path in UTF-16.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace Shortcut.Tests
{
    public class ShortcutTests : IDisposable
    {
        private readonly string home = Path.Combine(Path.GetTempPath(), "shortcut-" + Guid.NewGuid().ToString("N"));

        public ShortcutTests()
        {
            Directory.CreateDirectory(Path.Combine(home, "Desktop"));
        }

        public void Dispose()
        {
            Directory.Delete(home, true);
        }

        /// <summary>
        /// Asserts exit code 0 on every run, including the run with no arguments, and returns all
        /// of stdout.
        /// </summary>
        private string Run(string args)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Shortcut.exe") + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // With HOME redirected, the program's Desktop resolves inside the temporary folder,
            // which Dispose deletes.
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(start))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        [Fact]
        public void ShortcutFileIsWrittenOnTheDesktop()
        {
            Run("\"\\Fensatix Pyme.lnk;C:\\Fensatix\\Pyme\\Fensatix.exe;C:\\Fensatix\\Pyme\\Fensatix.ico\"");

            byte[] lnk = File.ReadAllBytes(Path.Combine(home, "Desktop", "Fensatix Pyme.lnk"));
            // A shell link file starts with its header size, 76 (0x4C), in the first byte.
            Assert.Equal(0x4C, lnk[0]);
            // The file's bytes are turned into text so the target path can be found as single-byte
            // characters.
            string text = Encoding.Default.GetString(lnk);
            Assert.Contains("C:\\Fensatix\\Pyme\\Fensatix.exe", text);
            // The icon location is kept as a UTF-16 string.
            Assert.Contains(BitConverter.ToString(Encoding.Unicode.GetBytes("C:\\Fensatix\\Pyme\\Fensatix.ico")), BitConverter.ToString(lnk));
        }

        [Fact]
        public void NoArgumentsWritesNothing()
        {
            // The program prints no trae argumentos, still exits with 0, and must leave the
            // Desktop folder empty.
            Assert.Contains("no trae argumentos", Run(""));
            Assert.Empty(Directory.GetFiles(Path.Combine(home, "Desktop")));
        }
    }
}
